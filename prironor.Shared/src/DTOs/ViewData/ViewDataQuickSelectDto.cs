/*
 * Carries which quick select to run and, once they are filled in, the list of quick search results
 * and the chosen result; both result properties stay null until assigned.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.Collections.Generic;

    using Enum;

    using Interfaces.Dtos;

    public class ViewDataQuickSelectDto : ViewDataDto
    {
        public ViewDataQuickSelectDto(QuickSelectTypeEnum quickSelectType)
        {
            QuickSelectType = quickSelectType;
        }

        #region Properties
        public QuickSelectTypeEnum QuickSelectType { get; }
        public List<IQuickSearchResultDto> ResultList { get; set; }
        public IQuickSearchResultDto Result { get; set; }
        #endregion Properties
    }
}
