using NLog;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using System;
using System.Data;

namespace prironor.DataAccess.Base
{
    /// <summary>
    /// Base class for all data access commands.
    /// Provides capability to:
    /// 1. call a stored procedrue and accept the fixed, common results fields
    /// (ReturnValue, ErrorMessage, and ID). This is intended to simplify
    /// the calling and error checking of all stored procedures by using
    /// a consistent response collection.
    ///
    /// 2. Run any Sql Statement such as SELECT statement and return a data
    /// table with the results.
    /// </summary>
    public abstract class DataCommandBase : IDataCommand
    {
        protected static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);
        protected IDataService DataSvc { get; private set; }
        protected IDatabaseService DatabaseSvc { get; private set; }

        /// <summary>
        /// Wrapping class that contains the first table extracted from the result sets of a
        /// data command.
        /// </summary>
        private class ResultsDto
        {
            public ResultsDto(DataTable dataTable)
            {
                this.Table = dataTable;
            }

            public DataTable Table { get; }

            /// <summary>
            /// The Rows[0] indexer throws when the table has no rows. The null-conditional operator
            /// only guards against a null Table, which the constructor never receives from
            /// GetResultDto.
            /// </summary>
            public DataRow Row => this.Table?.Rows[0];

            /// <summary>
            /// A null table counts as zero columns, so the column checks reject it instead of
            /// throwing a NullReferenceException.
            /// </summary>
            public int ColumnCount => this.Table?.Columns.Count ?? 0;
        }

        /// <summary>
        /// The services are stored on the instance before the parameterless Execute runs, because
        /// every helper reads DataSvc or DatabaseSvc. An instance shared between threads could see
        /// another call's services.
        /// </summary>
        public IResult Execute(IDataService dataSvc, IDatabaseService databaseSvc)
        {
            this.DataSvc = dataSvc;
            this.DatabaseSvc = databaseSvc;
            return this.Execute();
        }

        /// <summary>
        /// Derived commands override this method. Calling the base version directly, or calling any
        /// helper before the two-argument Execute, leaves the services null.
        /// </summary>
        public virtual IResult Execute()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Convienence method that calls a stored procedure and indicates that no
        /// result sets are coming back from the stored procedure call.
        /// </summary>
        /// <param name="procName">Name of stored procedure.</param>
        /// <param name="parameterNames">The parameter names array corresponding to
        /// the parameters passed in.</param>
        /// <param name="parameterValues">The array containing parameter pair values.</param>
        protected void CallStoredProcedureNoResultSet(
            string procName,
            string[] parameterNames,
            object[] parameterValues)
        {
            // The result is discarded. Only the call's side effects and any exception from the
            // data service matter here, and ReturnValue is not checked.
            this.GetResultDto(procName, parameterNames, parameterValues);
        }

        /// <summary>
        /// Calls a stored procedure and gets the returned data into a
        /// data results object.
        /// </summary>
        /// <param name="procName">Name of stored procedure.</param>
        /// <param name="parameterNames">The parameter names array corresponding to
        /// the parameters passed in.</param>
        /// <param name="parameterValues">The array containing parameter pair values.</param>
        protected void CallStoredProcedure(
            string procName,
            string[] parameterNames,
            object[] parameterValues)
        {
            ResultsDto results = this.GetResultDto(procName, parameterNames, parameterValues);

            // check and make sure this version of the call has the necessary fields
            if (results.ColumnCount < 2)
            {
                throw new DataException("Incorrect column count in results. Should include ReturnValue, ErrorMessage");
            }

            // grab any results
            if (!GetIsSuccessful(results.Row))
            {
                string error = GetResultError(results.Row);
                // This path throws ApplicationException, while CallStoredProcedureForId throws
                // DataException for the same failure, so callers catching one type will not catch
                // the other.
                throw new ApplicationException(error);
            }
        }

        /// <summary>
        /// Calls a stored procedure and gets the returned data into a
        /// data results object and also the return Id.
        /// </summary>
        /// <param name="procName">Name of stored procedure.</param>
        /// <param name="parameterNames">The parameter names array corresponding to
        /// the parameters passed in.</param>
        /// <param name="parameterValues">The array containing parameter pair values.</param>
        protected int CallStoredProcedureForId(
            string procName,
            string[] parameterNames,
            object[] parameterValues)
        {
            ResultsDto results = this.GetResultDto(procName, parameterNames, parameterValues);

            // check and make sure this version of the call has the necessary fields
            if (results.ColumnCount != 3)
            {
                throw new DataException("Incorrect column count in results. Should include ReturnValue, ErrorMessage, ID");
            }

            // grab any results
            if (!GetIsSuccessful(results.Row))
            {
                string error = GetResultError(results.Row);
                throw new DataException(error);
            }

            // The value returned is the ID column, not ReturnValue. ReturnValue was already
            // confirmed to be 0 above.
            int id = GetReturnValue(results.Row);
            return id;
        }

        /// <summary>
        /// Calls a stored procedure and allows for a data table
        /// containing results from a stored procedure call to
        /// be returned to the calling class.  This expects that
        /// the stored procedure will only return a single table.
        /// </summary>
        /// <param name="procName">Name of stored procedure.</param>
        /// <param name="parameterNames">The parameter names array corresponding to
        /// the parameters passed in.</param>
        /// <param name="parameterValues">The array containing parameter pair values.</param>
        protected DataTable CallStoredProcedureForDataTable(
            string procName,
            string[] parameterNames,
            object[] parameterValues)
        {
            ResultsDto results = this.GetResultDto(procName, parameterNames, parameterValues);

            // An empty result gives a fresh DataTable with no columns, not null, so callers can
            // read Rows.Count safely.
            return results.Table;
        }

        /// <summary>
        /// Gets a data table containing results from an arbitrary SQL statement
        /// such as a Select statement.
        /// </summary>
        /// <param name="sqlStatement">The text of an SQL statement</param>
        /// <param name="scriptName">Name of script to use when tracking script statistics</param>
        /// <returns>The results of the SQL statement</returns>
        protected DataTable CallStatementForDataTable(
            string sqlStatement,
            string scriptName)
        {
            ResultsDto results = this.GetResultDto(sqlStatement, scriptName);

            // As with the stored-procedure form, an empty result yields a column-less DataTable,
            // never null.
            return results.Table;
        }

        /// <summary>
        /// Executes an arbitrary SQL script..
        /// </summary>
        /// <param name="sqlStatement">The text of an SQL statement</param>
        /// <param name="scriptName">Name of script to use when tracking script statistics</param>
        /// <param name="delimiter">Delimiter used to split script into SQL statements</param>
        protected void ExecuteScript(
            string sqlStatement,
            string scriptName,
            string delimiter = ";")
        {
            // This goes through DatabaseSvc, not DataSvc, and bypasses the result checks entirely.
            // The script is split on the delimiter, which defaults to a semicolon.
            DatabaseSvc.ExecuteScript(sqlStatement, scriptName, delimiter);
        }

        /// <summary>
        /// Get a pre-filled results dto from a proc name and
        /// parameters.
        /// </summary>
        /// <param name="procName">Name of stored procedure.</param>
        /// <param name="parameterNames">The parameter names array corresponding to
        /// the parameters passed in.</param>
        /// <param name="parameterValues">The array containing parameter pair values.</param>
        /// <returns>The data results dto ready for consumption.</returns>
        private ResultsDto GetResultDto(
            string procName,
            string[] parameterNames,
            object[] parameterValues)
        {
            DataSet dataset = DataSvc.GetRawDataSet(procName, parameterNames, parameterValues);
            return GetResultDto(dataset);
        }

        /// <summary>
        /// Get a pre-filled results set from a raw SQL statement.
        /// </summary>
        /// <param name="sqlStmt">The text of an SQL statement</param>
        /// <param name="scriptName">Name of script to use when tracking script statistics</param>
        /// <returns>The data results dto ready for consumption.</returns>
        private ResultsDto GetResultDto(
            string sqlStmt,
            string scriptName)
        {
            DataSet dataset = DataSvc.GetRawDataSet(scriptName, sqlStmt);
            return GetResultDto(dataset);
        }

        /// <summary>
        /// Gets a ResultsDTO containing the first table from a results data set.
        /// </summary>
        /// <param name="dataset">The dataset containing the results.</param>
        /// <returns>The data results dto ready for consumption.</returns>
        private static ResultsDto GetResultDto(
            DataSet dataset)
        {
            ResultsDto result;
            // Both an absent table and a table with no rows become an empty DataTable with zero
            // columns. Callers that check the column count then fail with a clear DataException
            // and never reach Row, which would throw on an empty Rows collection.
            if (dataset.Tables.Count == 0 || dataset.Tables[0].Rows.Count == 0)
            {
                // table will be used to read columns, so return
                // empty data table
                result = new ResultsDto(new DataTable());
            }
            else
            {
                result = new ResultsDto(dataset.Tables[0]);
            }

            return result;
        }

        /// <summary>
        /// Gets the success flag from the results table.
        /// </summary>
        /// <param name="row">The first row of the results.</param>
        /// <returns>The success of the results from the storedb proc.</returns>
        private static bool GetIsSuccessful(DataRow row)
        {
            try
            {
                // The unboxing cast requires the column to hold an Int32. A bigint, smallint or
                // DBNull value throws and is reported as a DataException, not as a failed call.
                // Only 0 counts as success.
                return (int)row["ReturnValue"] == 0;
            }
            catch (Exception ex)
            {
                // The original exception is flattened into the message, so its type and stack
                // trace are lost.
                throw new DataException("Unable to check ReturnValue. " + ex.Message);
            }
        }

        /// <summary>
        /// Gets the error field from the results table.
        /// </summary>
        /// <param name="row">The first row of the results.</param>
        /// <returns>The error of the results from the storedb proc.</returns>
        private static string GetResultError(DataRow row)
        {
            try
            {
                // The "as" cast turns DBNull or a non-string value into null, so the thrown
                // exception may carry a null message.
                return row["ErrorMessage"] as string;
            }
            catch (Exception ex)
            {
                throw new DataException("Unable to return ErrorMessage value. " + ex.Message);
            }
        }

        /// <summary>
        /// Gets the return value from the results table.
        /// </summary>
        /// <param name="row">The first row of the results.</param>
        /// <returns>The returnValue of the results from the storedb proc.</returns>
        private static int GetReturnValue(DataRow row)
        {
            try
            {
                // A DBNull ID cannot be unboxed to int? and throws, so it surfaces as the
                // DataException below rather than defaulting to 0. GetValueOrDefault only applies
                // to a null value.
                int id = ((int?)row["ID"]).GetValueOrDefault();
                return id;
            }
            catch (Exception ex)
            {
                throw new DataException("Unable to return ID value. " + ex.Message);
            }
        }
    }
}
