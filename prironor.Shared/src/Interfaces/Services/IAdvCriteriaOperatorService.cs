/*
 * Supplies the operators offered for a selected field, either the full list or a list limited to
 * equal and not-equal.
 */
using System.ComponentModel;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;

namespace prironor.Shared.Interfaces.Services
{
    public interface IAdvCriteriaOperatorService
    {
        BindingList<OperatorListAdvancedDto> GetOperatorList(ColumnDetailDto selectedField);
        BindingList<OperatorListAdvancedDto> RestrictOperatorListToEqualNotEqual(ColumnDetailDto selectedField);
    }
}
