/*
 * Holds the one setting of the liability waiver, its text, as a string that starts null. The
 * setter goes through DtoBase.SetValue, and the property carries DirtyCheck.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the liability waiver: the waiver text.
    /// </summary>
    public class LiabilityWaiverMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private string _waiverText;
        [DirtyCheck]
        public string WaiverText
        {
            get => _waiverText;
            set => SetValue(ref _waiverText, value);
        }

        #endregion Properties
    }
}
