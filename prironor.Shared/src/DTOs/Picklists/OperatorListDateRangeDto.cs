using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// Operators for a date range, filled in code; "[a,b]" is the only one that takes two dates.
    /// </summary>
    [CachableCollection(true)]
    public class OperatorListDateRangeDto : DtoBase, IComboBoxStringDto
    {
        #region Properties

        private string _operatorName;
        /// <summary>
        /// Short name of the operator, for example "<=".
        /// </summary>
        public string OperatorName
        {
            get => _operatorName;
            set => SetValue(ref _operatorName, value);
        }

        private string _operatorDescription;
        /// <summary>
        /// Text shown in the drop-down list.
        /// </summary>
        public string OperatorDescription
        {
            get => _operatorDescription;
            set => SetValue(ref _operatorDescription, value);
        }

        private string _operatorValue;
        /// <summary>
        /// The operator as it goes into the criteria.
        /// </summary>
        public string OperatorValue
        {
            get => _operatorValue;
            set => SetValue(ref _operatorValue, value);
        }

        #endregion Properties

        #region IComboBoxStringDto Members

        public string DataValueProperty
        {
            get => OperatorValue;
            set => OperatorValue = value;
        }

        public string DisplayValueProperty
        {
            get => OperatorDescription;
            set => OperatorDescription = value;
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
