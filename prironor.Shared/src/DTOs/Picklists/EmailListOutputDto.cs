using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// Where a built e-mail list goes, filled in code: the clipboard or a text file.
    /// </summary>
    [CachableCollection(true)]
    public class EmailListOutputDto : DtoBase, IComboBoxStringDto
    {
        #region Properties

        private string _outputType;
        /// <summary>
        /// "clipboard" or "text".
        /// </summary>
        public string OutputType
        {
            get => _outputType;
            set => SetValue(ref _outputType, value);
        }

        private string _displayName;
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        #endregion Properties

        /// <summary>
        /// True when the list is copied to the clipboard instead of written to a file.
        /// </summary>
        public bool IsClipboard => OutputType == "clipboard";

        #region IComboBoxStringDto Members

        public string DataValueProperty
        {
            get => OutputType;
            set => OutputType = value;
        }

        public string DisplayValueProperty
        {
            get => DisplayName;
            set => DisplayName = value;
        }

        private bool _isDefaultProperty;
        /// <summary>
        /// Set on the one entry a new selection starts from.
        /// </summary>
        public bool IsDefaultProperty
        {
            get => _isDefaultProperty;
            set => SetValue(ref _isDefaultProperty, value);
        }

        #endregion IComboBoxStringDto Members
    }
}
