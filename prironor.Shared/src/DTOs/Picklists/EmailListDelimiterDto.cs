using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// Separator between addresses in a built e-mail list, filled in code. The value "CR" stands for a
    /// line break rather than a literal separator.
    /// </summary>
    [CachableCollection(true)]
    public class EmailListDelimiterDto : DtoBase, IComboBoxStringDto
    {
        #region Properties

        private string _delimiter;
        /// <summary>
        /// The separator text, or CR for a carriage return.
        /// </summary>
        public string Delimiter
        {
            get => _delimiter;
            set => SetValue(ref _delimiter, value);
        }

        private string _displayName;
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        #endregion Properties

        /// <summary>
        /// True for the CR entry, whose addresses go one per line.
        /// </summary>
        public bool IsCarriageReturn => Delimiter == "CR";

        #region IComboBoxStringDto Members

        public string DataValueProperty
        {
            get => Delimiter;
            set => Delimiter = value;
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
