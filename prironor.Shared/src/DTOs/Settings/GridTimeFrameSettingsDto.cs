/*
 * One entry of a look-back list that is built in code. DataValue holds the number of days,
 * DisplayValue the label shown, and IsDefault marks the preselected entry. The
 * ISystemListRecordDto members only forward to these three properties. A value written through
 * either name lands in the same backing field and goes through the same SetValue call. The
 * CachableCollection(true) attribute is set on this type.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// Number of days a grid looks back, filled in code; 0 is "(Any)".
    /// </summary>
    [CachableCollection(true)]
    public class GridTimeFrameSettingsDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _dataValue;
        /// <summary>
        /// Days, or 0 for no limit.
        /// </summary>
        public int DataValue
        {
            get => _dataValue;
            set => SetValue(ref _dataValue, value);
        }

        private string _displayValue;
        public string DisplayValue
        {
            get => _displayValue;
            set => SetValue(ref _displayValue, value);
        }

        private bool _isDefault;
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        /// <summary>
        /// The property forwards to DataValue, so DataValueProperty = 30 sets DataValue to 30 and
        /// raises its change notification. Reading either property gives the same number.
        /// </summary>
        public int DataValueProperty
        {
            get => DataValue;
            set => DataValue = value;
        }

        public string DisplayValueProperty
        {
            get => DisplayValue;
            set => DisplayValue = value;
        }

        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}
