using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// How a new end date is suggested, filled in code (NA, ADD, DDMM, DDMMYY).
    /// </summary>
    [CachableCollection(true)]
    public class SuggestEndDateTypeDto : DtoBase, IComboBoxStringDto
    {
        #region Properties

        private string _dataValue;
        /// <summary>
        /// The option code the end-date preference stores.
        /// </summary>
        public string DataValue
        {
            get => _dataValue;
            set => SetValue(ref _dataValue, value);
        }

        private string _displayName;
        /// <summary>
        /// Text shown in the drop-down list.
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        #endregion Properties

        #region IComboBoxStringDto Members

        public string DataValueProperty
        {
            get => DataValue;
            set => DataValue = value;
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
