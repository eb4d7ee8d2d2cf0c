/*
 * Rewrites the command text of a Telerik report's primary SqlDataSource before the report runs.
 * SetConnectionStrings must be called first: it stores the primary data source in a field that
 * every other public method reads, and until then they return an error or an empty DTO.
 * ModifyReportDataSourceWithCriteria splits the command text at union into select, from, where,
 * group by and order by pieces. It then either forces every unprotected piece to return no rows or
 * sends each piece through a data command and reads processed pieces back. Reassembly takes only
 * from and where from the processed pieces, keeps the rest from the original parse, and checks
 * each piece for its keyword.
 */
using prironor.Shared.Base;
using prironor.Enum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;
using Telerik.Reporting;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Helpers;
using prironor.Shared.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Reports;
using prironor.DataAccess.DataCommands.Procs;


#nullable enable
namespace prironor.Client.Reports.Services
{
    /// <summary>
    /// Per-report state lives in _primarySqlDataSource, so calls for one report must come after
    /// SetConnectionStrings has run for that same report.
    /// </summary>
    [Export(typeof(IReportSqlService))]
    public class ReportSqlService : MtServiceBase, IReportSqlService
    {
        #region Ctor

        /// <summary>
        /// MEF supplies both dependencies when it builds the exported instance.
        /// </summary>
        [ImportingConstructor]
        public ReportSqlService(IReportConnectionStringManager connectionManager, IDataService dataSvc)
        {
            ConnectionManager = connectionManager;
            DataSvc = dataSvc;
        }

        #endregion

        #region Props

        private IReportConnectionStringManager ConnectionManager { get; }

        private IDataService DataSvc { get; }

        #endregion

        #region Fields

        /// <summary>
        /// Stays null until SetConnectionStrings runs; the modify methods return AppError while it
        /// is null, and GetReportSpyData returns an empty DTO.
        /// </summary>
        private SqlDataSource _primarySqlDataSource;

        #endregion

        #region Public Methods

        public InstanceReportSource SetConnectionStrings(InstanceReportSource reportSource)
        {
            // The cast after UpdateReportSource throws InvalidCastException if the manager hands
            // back a report source of another type.
            Log.Debug("Setting connection strings...");

            //reset for new report
            this.ConnectionManager.Reset();

            //iterate thru report sources and set connection strings
            reportSource = (InstanceReportSource)ConnectionManager.UpdateReportSource(reportSource); //remember the primary one

            //get the primary sql data source
            this._primarySqlDataSource = ConnectionManager.GetPrimaryDataSource();

            // The data source fetched above replaces any one kept from an earlier report, so later
            // calls act on the newly updated report.
            Log.Debug("Connection strings updated successfully.");

            return reportSource;
        }

        /// <summary>
        /// Sets the custom criteria (where exists subquery or user criteria) in the sql
        /// </summary>
        /// <param name="reportDto">the report being run</param>
        /// <param name="criteriaKey">the key (placeholder) in the sql for which we will insert custom criteria</param>
        public IResult ModifyReportDataSourceWithCriteria(ReportDto reportDto, string criteriaKey)
        {
            // A missing data source is an AppError, while a data source that is not a stored
            // procedure yields Cancel, so callers can tell missing setup apart from a source that
            // is simply not rewritten.
            if (this._primarySqlDataSource == null) { return new AppError("Primary datasource has not been identified."); }
            if (this._primarySqlDataSource?.SelectCommandType != SelectCommandType.StoredProcedure) { return new Cancel("Invalid data source type."); }

            Log.Debug("Modifying report SQL...");

            //parse the statements into their respective types for individual processing below
            List<ReportDdlDto>? parsedRptStmts = ParseReportSql(criteriaKey, this._primarySqlDataSource.SelectCommand, reportDto);

            if (parsedRptStmts == null) { return new AppError("Failed to process report."); }

            try
            {
                // An empty or null criteriaKey takes the no-return path with no database call;
                // otherwise each parsed piece goes through DataSvc and the processed pieces come
                // back from it.
                var processedStmts = string.IsNullOrEmpty(criteriaKey) ? ProcessStatementsForNoReturn(parsedRptStmts) : ProcessStatementsForCriteria(criteriaKey, reportDto, parsedRptStmts);

                //rebuild the select command for the primary datasource
                RebuildPrimaryDataSourceFromDdl(processedStmts, parsedRptStmts);
            }
            catch (Exception ex)
            {
                // Any exception from processing or reassembly, including the
                // ReportServiceException thrown by the helpers, becomes an AppError; the select
                // command is only assigned at the very end of the rebuild, so a failure leaves it
                // unchanged.
                return new AppError(ex);
            }
            finally
            {
                // Logged on success and on failure alike.
                Log.Debug("Done.");
            }

            return new Ok();
        }

        /// <summary>
        /// Copies the current command, timeout, provider, command type and every parameter into a
        /// DTO for inspection, without changing the data source.
        /// </summary>
        public ReportSpyDto GetReportSpyData()
        {
            if (this._primarySqlDataSource == null) { return new ReportSpyDto(); }

            BindingList<ReportSpyParameterDto> parameters = new ();

            foreach (SqlDataSourceParameter sqlDataSourceParameter in this._primarySqlDataSource.Parameters)
            {
                // DbType is reported by its enum name, not as a number.
                parameters.Add(new ReportSpyParameterDto() { ParameterName = sqlDataSourceParameter.Name, ParameterValue = sqlDataSourceParameter.Value, DataType = sqlDataSourceParameter.DbType.ToString() });
            }

            return new ReportSpyDto()
            {
                SelectStmt = this._primarySqlDataSource.SelectCommand,
                CommandTimeout = this._primarySqlDataSource.CommandTimeout,
                ProviderName = this._primarySqlDataSource.ProviderName,
                SqlParameters = parameters,
                CommandType = this._primarySqlDataSource.SelectCommandType
            };
        }

        /// <summary>
        /// Replaces the command text with the stored select, from and order by pieces for the
        /// report id, with no where section and no union; the data source parameters are left as
        /// they are.
        /// </summary>
        public IResult ModifyReportDataSourceBasisForUserReport(ReportDto reportDto)
        {
            if(this._primarySqlDataSource == null) { return new AppError("Primary datasource has not been identified."); }
            if (this._primarySqlDataSource?.SelectCommandType != SelectCommandType.StoredProcedure) { return new Cancel("Invalid data source type."); }

            UserReportBaseSqlDto userReportBaseSqlDto = DataSvc.Get<UserReportBaseSqlDto>(reportDto.ReportId);

            //need to rebuild select command
            StringBuilder rebuiltSelectCmd = new StringBuilder();
            rebuiltSelectCmd.AppendLine(userReportBaseSqlDto.SelectStmt);
            rebuiltSelectCmd.AppendLine(userReportBaseSqlDto.FromStmt);
            rebuiltSelectCmd.AppendLine(userReportBaseSqlDto.OrderByStmt);

            this._primarySqlDataSource.SelectCommand = rebuiltSelectCmd.ToString();

            return new Ok();
        }

        #endregion

        #region Helpers

        private static List<ReportDdlDto>? ParseReportSql(string criteriaKey, string reportSql, ReportDto reportDto)
        {
            Log.Debug("Parsing Report SQL");

            List<ReportDdlDto> parsedRptStmts = new();
            var unionType = ReportUnionType.None;
            string[] selectClauses;

            //handle the case of multiple select statements, nested! (only handles single char union at this point)
            if (reportSql.IndexOf("union all", StringComparison.OrdinalIgnoreCase) > 0)
            {
                // "union all" is tested before plain "union" because any text holding "union all"
                // also holds "union"; a command holding both forms is split on the "union all"
                // pattern only.
                unionType = ReportUnionType.UnionAll;
                selectClauses = RegExHelpers.SplitStringToArray(reportSql, "union all");
            }
            else if (reportSql.IndexOf("union", StringComparison.OrdinalIgnoreCase) > 0)
            {
                unionType = ReportUnionType.Union;
                selectClauses = RegExHelpers.SplitStringToArray(reportSql, "union");
            }
            else
            {
                // With no union the whole text is one piece, Seq 1, UnionType None.
                selectClauses = new[] { reportSql };
            }

            var clauseCount = 0;
            foreach (var selectClause in selectClauses)
            {
                // Seq starts at 1 and follows split order, which is the key the rebuild later uses
                // to match processed pieces to these originals.
                clauseCount += 1;
                
                // Every piece carries the same criteria key and union type, so the rebuild can
                // look originals up by Seq and CriteriaKey.
                var rptStmt = new ReportDdlDto() { CriteriaKey = criteriaKey, Seq = clauseCount, UnionType = unionType };
                rptStmt.SelectStmt = string.Empty;
                rptStmt.FromStmt = string.Empty;
                rptStmt.WhereStmt = string.Empty;
                rptStmt.GroupByStmt = string.Empty;
                rptStmt.OrderByStmt = string.Empty;
                
                // The first "from" ends the select list, so a "from" inside a later subquery still
                // falls in the from section.
                var fromFirstPos = selectClause.IndexOf("from", StringComparison.OrdinalIgnoreCase);
                var wherefromCustomWheres = selectClause.IndexOf("/*w*/", StringComparison.OrdinalIgnoreCase);
                var whereLastPos = selectClause.LastIndexOf("where", StringComparison.OrdinalIgnoreCase);  // using last pos to deal with users with 'where' in their names
                if (wherefromCustomWheres != -1 && wherefromCustomWheres < whereLastPos) { whereLastPos = wherefromCustomWheres; }
                var groupByPos = selectClause.LastIndexOf("group by", StringComparison.OrdinalIgnoreCase);
                // group by and order by are also found by last position; when a clause is absent
                // its position is -1.
                var orderByPos = selectClause.LastIndexOf("order by", StringComparison.OrdinalIgnoreCase);

                rptStmt.SelectStmt = StringHelpers.GetStringBetween(selectClause, 0, fromFirstPos).TrimEnd(); //from start to from
                // A piece whose select list contains the protected key is skipped by the no-return
                // processing.
                if (rptStmt.SelectStmt.Contains(rptStmt.ProtectedStatementKey)){ rptStmt.IsProtected = true; }
                // The from section ends at the first of where, group by or order by that exists; 0
                // is passed as the end when none follows, as with the order by read below.
                var substringInda = whereLastPos > 0 ? whereLastPos : (groupByPos > 0 ? groupByPos : (orderByPos > 0 ? orderByPos : 0));
                rptStmt.FromStmt = StringHelpers.GetStringBetween(selectClause, fromFirstPos, substringInda).TrimEnd(); //from to where or groupby or orderby
                if (whereLastPos > 0)
                {
                    substringInda = groupByPos > 0 ? groupByPos : (orderByPos > 0 ? orderByPos : 0);
                    rptStmt.WhereStmt = StringHelpers.GetStringBetween(selectClause, whereLastPos, substringInda).TrimEnd(); //where to groupby or orderby then remove the not needed
                    rptStmt.WhereStmt = RemoveUserWhere(rptStmt.WhereStmt);
                }
                if (groupByPos > 0)
                {
                    substringInda = orderByPos > 0 ? orderByPos : 0;
                    // The interpolation adds nothing; the section is copied from group by up to
                    // order by or the end.
                    rptStmt.GroupByStmt = $"{StringHelpers.GetStringBetween(selectClause, groupByPos, substringInda).TrimEnd()}";
                }
                if (orderByPos > 0)
                {
                    // OrderByOverride only replaces an order by the piece already has; with
                    // override "name desc" the section becomes "order by name desc", and pieces
                    // without order by get none.
                    rptStmt.OrderByStmt = !string.IsNullOrEmpty(reportDto.OrderByOverride) 
                        ? $"order by {reportDto.OrderByOverride}" 
                        : StringHelpers.GetStringBetween(selectClause, orderByPos, 0).TrimEnd(); //order by to end of statement
                }
                parsedRptStmts.Add(rptStmt);
            }

            Log.Debug("Report SQL Parsed successfully.");

            return parsedRptStmts;
        }

        /// <summary>
        /// Mutates the parsed pieces in place and returns the same list, so during the rebuild each
        /// piece matches itself as its own original.
        /// </summary>
        private static List<ReportDdlDto> ProcessStatementsForNoReturn(List<ReportDdlDto> parsedRptStmts)
        {
            foreach (var reportDdlDto in parsedRptStmts)
            {
                //skip protected statements
                if (reportDdlDto.IsProtected){ continue; }

                reportDdlDto.WhereStmt = RemoveUserWhere(reportDdlDto.WhereStmt);

                reportDdlDto.WhereStmt = string.IsNullOrEmpty(reportDdlDto.WhereStmt)
                    ? $"/*w*/where false"
                    : $"{reportDdlDto.WhereStmt}/*w*/and false";                
            }

            return parsedRptStmts;
        }

        /// <summary>Processes the custom criteria for each statement and retrieves the completed statements</summary>
        private List<ReportDdlDto> ProcessStatementsForCriteria(string criteriaKey, ReportDto reportDto, List<ReportDdlDto> parsedRptStmts)
        {
            // Each piece is sent through the criteria command in Seq order before the processed
            // set is read back.
            Log.Debug($"Processing {parsedRptStmts.Count} statement(s)...");

            foreach (var reportDdlDto in parsedRptStmts)
            {
                Log.Debug($"...statement - Seq {reportDdlDto.Seq}...");

                var result = DataSvc.Command(new ProcessReportCriteriaCommand(reportDdlDto, reportDto));
                // The first failing piece throws, so later pieces are not sent;
                // ModifyReportDataSourceWithCriteria turns the exception into an AppError.
                if (result.IsError) { throw new ReportServiceException(result.Message, result.Ex); }
            }

            Log.Debug("Done.");

            Log.Debug("Retrieving completed DDL statement.");

            // The rebuild assembles the pieces read back here, keyed by criteria key, report id,
            // last-run user and last-run date, not the list that was passed in.
            return DataSvc.GetCollection<ReportDdlDto>(criteriaKey, reportDto.ReportId, reportDto.LastRunByUserId, reportDto.LastRunDate).ToList();
        }

        /// <summary>
        /// Rebuild the select statement for the primary data source by appending the processed statements
        /// but do not allow unauthorized SQL to be injected.
        /// The report doesn't know about original report statements!
        /// </summary>
        /// <param name="newReportDdlList">The new select statements</param>
        /// <param name="originalStatements">The original select statements</param>
        private void RebuildPrimaryDataSourceFromDdl(List<ReportDdlDto> newReportDdlList, List<ReportDdlDto> originalStatements)
        {
            // Max throws InvalidOperationException on an empty list; a highest Seq above 1 means
            // union keywords must join the pieces.
            var maxSeq = newReportDdlList.Max(p => p.Seq);
            var unionTypeRequired = maxSeq > 1;

            Log.Debug("Reassembling Report SQL...");

            StringBuilder rebuiltSelectCmd = new();
            foreach (var dto in newReportDdlList)
            {
                //begin DDL vs SQL injection check...
                Log.Debug($"...Seq: {dto.Seq}");
                // A processed piece with no original of the same Seq and criteria key ends the
                // rebuild with an exception.
                var originalUnprocessedReportDdl = originalStatements.FirstOrDefault(p => p.Seq == dto.Seq && p.CriteriaKey == dto.CriteriaKey);

                if (originalUnprocessedReportDdl != null)
                {
                    // Only FromStmt and WhereStmt from the processed piece survive; select, group
                    // by, order by and union type are always taken from the original parse.
                    dto.SelectStmt = originalUnprocessedReportDdl.SelectStmt;
                    dto.GroupByStmt = originalUnprocessedReportDdl.GroupByStmt;
                    dto.OrderByStmt = originalUnprocessedReportDdl.OrderByStmt;
                    dto.UnionType = originalUnprocessedReportDdl.UnionType;
                }
                else
                {
                    throw new ReportServiceException("The parsed report DDL does not match the original report DDL count.");
                }

                // The keyword check runs after the original sections are copied in, so it inspects
                // exactly what will be appended.
                var dtoVal = ValidateDto(dto);
                if (dtoVal.IsError) { throw new ReportServiceException(dtoVal.Message, dtoVal.Ex); }

                //end SQL injection check...

                rebuiltSelectCmd.AppendLine(dto.SelectStmt);
                rebuiltSelectCmd.AppendLine(dto.FromStmt);
                rebuiltSelectCmd.AppendLine(dto.WhereStmt);
                rebuiltSelectCmd.AppendLine(dto.GroupByStmt);
                rebuiltSelectCmd.AppendLine(dto.OrderByStmt);

                // No union follows the last piece or a lone piece; with three Union pieces "union"
                // is written after Seq 1 and Seq 2 only.
                if (!unionTypeRequired || dto.Seq >= maxSeq) { continue; }
                switch (dto.UnionType)
                {
                    case ReportUnionType.Union:
                        rebuiltSelectCmd.AppendLine($"union");
                        break;
                    case ReportUnionType.UnionAll:
                        rebuiltSelectCmd.AppendLine($"union all");
                        break;
                    // Several pieces with UnionType None cannot be joined, so the rebuild stops
                    // here.
                    default:
                        throw new ReportServiceException("Report contains multiple select clauses with no union.");
                }
            }

            // The command is replaced only after every piece has matched its original and passed
            // the check.
            this._primarySqlDataSource.SelectCommand = rebuiltSelectCmd.ToString();
        }

        /// <summary>
        /// Injection validator
        /// </summary>
        /// <param name="ddlDto"></param>
        /// <returns></returns>
        private static IResult ValidateDto(ReportDdlDto ddlDto)
        {
            // Select and from must be present and contain their keyword; where, group by and order
            // by may be empty, but when present each must contain its own keyword, matched without
            // regard to case.
            if (string.IsNullOrEmpty(ddlDto.SelectStmt) || ddlDto.SelectStmt.IndexOf("select", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return new AppError("The report Select statement is missing or invalid.");
            }

            if (string.IsNullOrEmpty(ddlDto.FromStmt) || ddlDto.FromStmt.IndexOf("from", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return new AppError("The report From statement is missing or invalid.");
            }

            if (!string.IsNullOrEmpty(ddlDto.WhereStmt) && ddlDto.WhereStmt.IndexOf("where", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return new AppError("The report Where statement is missing or invalid.");
            }

            if (!string.IsNullOrEmpty(ddlDto.GroupByStmt) && ddlDto.GroupByStmt.IndexOf("group by", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return new AppError("The report Group By statement is missing or invalid.");
            }

            if (!string.IsNullOrEmpty(ddlDto.OrderByStmt) && ddlDto.OrderByStmt.IndexOf("order by", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return new AppError("The report Order By statement is missing or invalid.");
            }

            return new Ok();
        }

        /// <summary>Removes any hand crafted user where criteria following the special /*w*/ tag.</summary>
        private static string RemoveUserWhere(string whereStmt)
        {
            //strip user custom criteria because we must protect the report from their inappropriate use of /*w*/
            var wherePos = whereStmt.IndexOf("/*w*/", StringComparison.OrdinalIgnoreCase);
            if (wherePos != -1) { whereStmt = whereStmt.Remove(wherePos); } //remove user custom criteria

            return whereStmt;
        }

        #endregion
    }
}
