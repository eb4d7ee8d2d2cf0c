using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;
using Telerik.Reporting;

namespace prironor.Client.Reports.Services
{
    /// <summary>
    /// Points a report's SQL data source at the database the user is logged in to. The designer
    /// leaves a setting name in ConnectionString, which is replaced with the live connection string
    /// before the report runs.
    /// </summary>
    [Export(typeof(IReportConnectionStringManager))]
    public class ReportConnectionStringManager : MtServiceBase, IReportConnectionStringManager
    {
        #region Fields

        private string _connectionString;
        private SqlDataSource _primaryDataSource;

        #endregion

        #region Ctor

        [ImportingConstructor]
        public ReportConnectionStringManager(IDataService dataSvc)
        {
            DataSvc = dataSvc;
        }

        #endregion

        #region Props

        private IDataService DataSvc { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the connection string anew, so a change of login or profile applies to the next
        /// report, and forgets the previous report's data source.
        /// </summary>
        public void Reset()
        {
            _connectionString = DataSvc.GetReportConnectionString();
            _primaryDataSource = null;
        }

        /// <summary>
        /// The report's own SQL data source is the primary one; the criteria and user report SQL are
        /// written into it.
        /// </summary>
        public ReportSource UpdateReportSource(ReportSource sourceReportSource)
        {
            if (_connectionString == null)
            {
                Reset();
            }

            if (sourceReportSource is InstanceReportSource instanceSource &&
                instanceSource.ReportDocument is Report report &&
                report.DataSource is SqlDataSource dataSource)
            {
                Log.Debug($"Setting connection string of data source {dataSource.Name}.");
                dataSource.ConnectionString = _connectionString;
                _primaryDataSource = dataSource;
            }

            return sourceReportSource;
        }

        public SqlDataSource GetPrimaryDataSource()
        {
            return _primaryDataSource;
        }

        #endregion
    }
}
