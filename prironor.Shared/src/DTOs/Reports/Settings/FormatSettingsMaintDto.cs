using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of label, card and envelope reports: the format, where on the sheet printing starts,
    /// the return address and a zip sort.
    /// </summary>
    public class FormatSettingsMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private int _formatId;
        [DirtyCheck]
        public int FormatId
        {
            get => _formatId;
            set => SetValue(ref _formatId, value);
        }

        private int _startPosition;
        /// <summary>
        /// The first label position used on the sheet, from 1.
        /// </summary>
        [DirtyCheck]
        public int StartPosition
        {
            get => _startPosition;
            set => SetValue(ref _startPosition, value);
        }

        private bool _showReturnAddress;
        [DirtyCheck]
        public bool ShowReturnAddress
        {
            get => _showReturnAddress;
            set => SetValue(ref _showReturnAddress, value);
        }

        private bool _zipSort;
        /// <summary>
        /// Sorts by postal code instead of name.
        /// </summary>
        [DirtyCheck]
        public bool ZipSort
        {
            get => _zipSort;
            set => SetValue(ref _zipSort, value);
        }

        #endregion Properties
    }
}
