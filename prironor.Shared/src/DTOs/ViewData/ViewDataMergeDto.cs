/*
 * Holds the system list records offered for merging and the one that is picked; SelectedOption
 * stays null until set, and MergeList can be replaced.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.Collections.Generic;

    using Interfaces.Dtos;

    public class ViewDataMergeDto : ViewDataDto
    {
        public ViewDataMergeDto(List<ISystemListRecordDto> mergeList)
        {
            this.MergeList = mergeList;
        }

        #region Properties
        public List<ISystemListRecordDto> MergeList { get; set; }
        public ISystemListRecordDto SelectedOption { get; set; }
        #endregion Properties
    }
}
