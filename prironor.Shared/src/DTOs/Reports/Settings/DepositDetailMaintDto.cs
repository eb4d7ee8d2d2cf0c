using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the deposit detail report: the deposits it lists, as a comma-separated id list.
    /// </summary>
    public class DepositDetailMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private string _depositIdList;
        [DirtyCheck]
        public string DepositIdList
        {
            get => _depositIdList;
            set => SetValue(ref _depositIdList, value);
        }

        #endregion Properties
    }
}
