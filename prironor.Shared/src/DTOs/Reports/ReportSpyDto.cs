using System.ComponentModel;
using Telerik.Reporting;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// What the report spy shows of a report's main data source: provider, statement, timeout and
    /// parameters.
    /// </summary>
    public class ReportSpyDto : DtoBase
    {
        #region Properties

        private string _providerName;
        public string ProviderName
        {
            get => _providerName;
            set => SetValue(ref _providerName, value);
        }

        private string _selectStmt;
        public string SelectStmt
        {
            get => _selectStmt;
            set => SetValue(ref _selectStmt, value);
        }

        private SelectCommandType _commandType;
        /// <summary>
        /// Text or stored procedure.
        /// </summary>
        public SelectCommandType CommandType
        {
            get => _commandType;
            set => SetValue(ref _commandType, value);
        }

        private int _commandTimeout;
        /// <summary>
        /// Seconds.
        /// </summary>
        public int CommandTimeout
        {
            get => _commandTimeout;
            set => SetValue(ref _commandTimeout, value);
        }

        private BindingList<ReportSpyParameterDto> _sqlParameters;
        /// <summary>
        /// Parameters of the select command.
        /// </summary>
        public BindingList<ReportSpyParameterDto> SqlParameters
        {
            get => _sqlParameters;
            set => SetValue(ref _sqlParameters, value);
        }

        private BindingList<ReportSpyParameterDto> _reportParameters;
        /// <summary>
        /// Parameters of the report itself.
        /// </summary>
        public BindingList<ReportSpyParameterDto> ReportParameters
        {
            get => _reportParameters;
            set => SetValue(ref _reportParameters, value);
        }

        #endregion Properties
    }
}
