using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// Opening or closing brackets for an advanced-criteria line, filled in code; the blank entry is the
    /// default.
    /// </summary>
    [CachableCollection(false)]
    public class AdvCriteriaParenthesisListDto : DtoBase, IComboBoxStringDto
    {
        #region Properties

        private string _dataValue;
        /// <summary>
        /// The bracket text stored on the criteria line.
        /// </summary>
        public string DataValue
        {
            get => _dataValue;
            set => SetValue(ref _dataValue, value);
        }

        private string _displayName;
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
