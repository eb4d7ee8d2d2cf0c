using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the name and id list: sorted by id or by name.
    /// </summary>
    public class NameIdListMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private bool _sortById;
        [DirtyCheck]
        public bool SortById
        {
            get => _sortById;
            set => SetValue(ref _sortById, value);
        }

        #endregion Properties
    }
}
