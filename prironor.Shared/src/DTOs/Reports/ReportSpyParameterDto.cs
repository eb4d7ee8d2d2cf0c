/*
 * Holds one name, value and type triple shown under the Name, Value and Type columns of a grid; it
 * maps to no database column.
 */
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// One parameter of a report's data source, as the report spy lists it.
    /// </summary>
    public class ReportSpyParameterDto : DtoBase
    {
        #region Properties

        private string _parameterName;
        [DisplayName("Name")]
        public string ParameterName
        {
            get => _parameterName;
            set => SetValue(ref _parameterName, value);
        }

        /// <summary>
        /// Typed as object so a value of any type fits; DataType holds that type as text beside it
        /// and is not derived from the value.
        /// </summary>
        private object _parameterValue;
        [DisplayName("Value")]
        public object ParameterValue
        {
            get => _parameterValue;
            set => SetValue(ref _parameterValue, value);
        }

        private string _dataType;
        [DisplayName("Type")]
        public string DataType
        {
            get => _dataType;
            set => SetValue(ref _dataType, value);
        }

        #endregion Properties
    }
}
