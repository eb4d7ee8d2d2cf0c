/*
 * Holds the settings of the posting receipt as an IReportSettingsMaintDto: a switch for the tag
 * line and a return address string. The tag line's own text is not stored here, only whether it
 * shows. The bool starts false and the string null, and both are written through DtoBase.SetValue
 * with DirtyCheck.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the posting receipt: the tag line and the return address.
    /// </summary>
    public class ReceiptMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private bool _showTagLine;
        [DirtyCheck]
        public bool ShowTagLine
        {
            get => _showTagLine;
            set => SetValue(ref _showTagLine, value);
        }

        private string _returnAddress;
        [DirtyCheck]
        public string ReturnAddress
        {
            get => _returnAddress;
            set => SetValue(ref _returnAddress, value);
        }

        #endregion Properties
    }
}
