using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// One entry of a file dialog filter: the text shown and the pattern, joined as "name|pattern".
    /// </summary>
    public class FileFilterDto : DtoBase
    {
        #region Constructors

        public FileFilterDto()
        {
        }

        public FileFilterDto(string filterName, string filterExtension)
        {
            FilterName = filterName;
            FilterExtension = filterExtension;
        }

        #endregion Constructors

        #region Properties

        private string _filterName;
        /// <summary>
        /// Text shown in the dialog, for example "Backup Files (*.sql)".
        /// </summary>
        public string FilterName
        {
            get => _filterName;
            set => SetValue(ref _filterName, value);
        }

        private string _filterExtension;
        /// <summary>
        /// One or more patterns separated by ';', for example "*.xlsx;*.csv".
        /// </summary>
        public string FilterExtension
        {
            get => _filterExtension;
            set => SetValue(ref _filterExtension, value);
        }

        #endregion Properties
    }
}
