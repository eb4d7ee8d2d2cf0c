/*
 * Returns the criteria data-entry control for a column, based on its ColumnDetailDto.
 */
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.UserControls;

namespace prironor.Shared.Interfaces.Services
{
    public interface IAdvancedCriteriaUserControlFactory
    {
        IAdvancedCriteriaUserControl GetCriteriaDataEntryControl(ColumnDetailDto columnDetailDto);
    }
}
