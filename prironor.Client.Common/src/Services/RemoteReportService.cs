/*
 * Writes remote-report criteria rows to the data store under one new criteria key and then asks a
 * report factory to print the report for that key. Each public method builds a list of
 * LocalCriteria with fixed column ids. The receipt and user reports use a primary key equality row
 * plus flag rows chosen by report or workspace type. The random members report uses IN rows split
 * by length and joined with Or. CreateCriteria turns the list into sequenced UserCriteriaDto rows
 * wrapped in parentheses, and it returns null on the first failed update, which stops the report
 * from printing. CreateReport looks up the IReportFactory from MEF on first use and passes any
 * error to the exception service.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Enum;
using prironor.Mef;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Client.Common.Helpers;
using System;

namespace prironor.Client.Common.Services
{
    [Export(typeof(IRemoteReportService))]
    public class RemoteReportService : MtServiceBase, IRemoteReportService
    {
        [ImportingConstructor]
        public RemoteReportService(IExceptionService exceptionSvc, IDataService dataSvc)
        {
            ExceptionSvc = exceptionSvc;
            DataSvc = dataSvc;
        }
        private IExceptionService ExceptionSvc { get; }
        private IDataService DataSvc { get; }

        /// <summary>
        /// Left null until the first report is printed, then reused by later calls.
        /// </summary>
        private IReportFactory _reportFactory;

        /// <summary>
        /// One criteria row before it is written out. BooleanOperator joins this row to the next
        /// one; the last row's operator is dropped in CreateCriteria.
        /// </summary>
        private class LocalCriteria
        {
            public int ColumnId { get; set; }
            public string Operator { get; set; }
            public string DataValue { get; set; }
            public string BooleanOperator { get; set; } = "And";
        }

        public void PrintReceiptReport(RemoteSystemReportEnum report, int postingId)
        {
            Log.Debug($"Generating remote receipt report {report} for posting PK {postingId}");

            // Matches the posting id as text, for example DataValue "42" for posting 42.
            var criteria = new LocalCriteria { ColumnId = 1021, Operator = "=", DataValue = $"{postingId}" };
            var criteriaList = new List<LocalCriteria> { criteria };

            // Credit card and invoice receipts use only the posting criterion. The check receipts
            // also add the member report flag row.
            switch (report)
            {
                case RemoteSystemReportEnum.DepositPostingReceiptCreditCard:
                    break;
                case RemoteSystemReportEnum.DepositPostingReceiptCheckGroup:
                case RemoteSystemReportEnum.DepositPostingReceiptCheckMember:
                    criteriaList.Add(GetMemberReportFlagCriteria());
                    break;
                case RemoteSystemReportEnum.DepositPostingReceiptInvoice:
                    break;
            }

            // A null key means a criteria row failed to save and the error was already handled, so
            // nothing is printed.
            var criteriaKey = CreateCriteria((int)report, criteriaList);
            if (!string.IsNullOrEmpty(criteriaKey))
            {
                CreateReport((int)report, criteriaKey);
            }
        }

        public void PrintRemoteUserReport(RemoteUserReportCriteriaDto criteriaSettings)
        {
            Log.Debug($"Generating remote user report {criteriaSettings.ReportId} for PK {criteriaSettings.PkColumnValue}");

            var criteria = new LocalCriteria { ColumnId = (int)criteriaSettings.PkColumn, Operator = "=", DataValue = $"{criteriaSettings.PkColumnValue}" };
            var criteriaList = new List<LocalCriteria> { criteria };

            // Workspace type ids other than the two listed add no flag rows, leaving only the
            // primary key criterion.
            switch (criteriaSettings.WorkspaceTypeId)
            {
                case 104:
                    criteriaList.Add(GetMemberReportFlagCriteria());
                    criteriaList.Add(GetMemberMailFlagCriteria());
                    break;
                case 105:
                    criteriaList.Add(GetGroupMailFlagCriteria());
                    break;
            }

            var criteriaKey = CreateCriteria(criteriaSettings.ReportId, criteriaList);
            if (!string.IsNullOrEmpty(criteriaKey))
            {
                CreateReport(criteriaSettings.ReportId, criteriaKey);
            }
        }

        /// <summary>
        /// Expects a comma-separated list of integer ids. Empty entries are dropped, and int.Parse
        /// throws on any entry that is not a number. An empty list still prints the report, with no
        /// criteria rows written under its key.
        /// </summary>
        public void PrintRandomMembersReport(string idList)
        {
            //build criteria set, don't breach 255 character limit
            var criteriaList = new List<LocalCriteria>();
            var runningIdList = new List<int>();
            int runningIdStrLength = 0;
            var idArray = idList.Split(",".ToArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (var idStr in idArray)
            {
                //id length plus comma
                int idStrLength = idStr.Length + 1;

                //if that pushes us over, clear out and add it
                if (runningIdStrLength + idStrLength >= 255)
                {
                    // The 255 check runs before the id is added. For example, with four-digit ids
                    // (5 counted characters each), the 51st id brings the count to 255, so the
                    // first 50 ids are flushed as a 249-character DataValue.
                    var criteria1 = new LocalCriteria { ColumnId = 1030, Operator = "IN", DataValue = string.Join(",", runningIdList), BooleanOperator = "Or" };
                    criteriaList.Add(criteria1);
                    runningIdStrLength = 0;
                    runningIdList.Clear();
                }
                runningIdStrLength += idStrLength;
                runningIdList.Add(int.Parse(idStr));
            }
            // Adds the final, shorter chunk. Its default "And" operator is dropped in
            // CreateCriteria because this is the last row.
            if (runningIdList.Any())
            {
                var criteria = new LocalCriteria { ColumnId = 1030, Operator = "IN", DataValue = string.Join(",", runningIdList) };
                criteriaList.Add(criteria);
            }

            var criteriaKey = CreateCriteria((int)RemoteSystemReportEnum.RandomMemberLabels, criteriaList);
            if (!string.IsNullOrEmpty(criteriaKey))
            {
                CreateReport((int)RemoteSystemReportEnum.RandomMemberLabels, criteriaKey);
            }
        }

        /// <summary>
        /// Saves each criteria row with a sequence number starting at 1 under one new key. For
        /// three rows this gives "(" on row 1, ")" on row 3, and an operator only on rows 1 and 2.
        /// A single row gets both parentheses.
        /// </summary>
        private string CreateCriteria(int reportId, List<LocalCriteria> criteriaList)
        {
            var criteriaKey = CriteriaKeyHelper.GenerateCriteriaKey();
            var seq = 0;
            var iCount = criteriaList.Count;
            foreach (var criteria in criteriaList)
            {
                seq++;
                var userCriteriaDto = new UserCriteriaDto
                {
                    ReportId = reportId,
                    ColumnId = criteria.ColumnId,
                    Lparen = criteria == criteriaList.First() ? "(" : null,
                    Operator = criteria.Operator,
                    DataValue = criteria.DataValue,
                    Rparen = criteria == criteriaList.Last() ? ")" : null,
                    CriteriaKey = criteriaKey,
                    UserSecId = DataSvc.CurrentUserId,
                    QueryTypeId = (int)QueryTypeEnum.Remote,
                    Sequence = (short)seq,
                    BooleanOperator = seq < iCount ? criteria.BooleanOperator : null
                };

                var updateResult = DataSvc.Update(userCriteriaDto);
                if (updateResult.IsError)
                {
                    ExceptionSvc.HandleErrorResult(updateResult);
                    // Returns null at the first failed row. Rows saved before it are not removed
                    // here.
                    return null;
                }
            }

            return criteriaKey;
        }

        /// <summary>
        /// Looks up the report factory from MEF only once and reuses it afterwards. On success
        /// there is nothing more to do; an error goes to the exception service.
        /// </summary>
        private void CreateReport(int reportId, string criteriaKey)
        {
            if (_reportFactory == null)
            {
                _reportFactory = MefService.GetExportedValue<IReportFactory>();
            }

            var result = _reportFactory.CreateAndPrintRemoteReport(reportId, criteriaKey);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }
        }

        /// <summary>
        /// Builds a new instance on every call, so the flag rows stay distinct from each other for
        /// the reference checks in CreateCriteria.
        /// </summary>
        private static LocalCriteria GetMemberReportFlagCriteria()
        {
            return new LocalCriteria { ColumnId = 102, Operator = "=", DataValue = "A" };
        }

        private static LocalCriteria GetMemberMailFlagCriteria()
        {
            return new LocalCriteria { ColumnId = 44, Operator = "=", DataValue = "A" };
        }

        private static LocalCriteria GetGroupMailFlagCriteria()
        {
            return new LocalCriteria { ColumnId = 72, Operator = "=", DataValue = "A" };
        }
    }
}
