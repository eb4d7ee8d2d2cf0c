using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// One SELECT of a report's statement split into its clauses, staged under a criteria key so the search
    /// criteria can be worked into its WHERE. Seq orders the statements of a UNION.
    /// </summary>
    [StoredProcedureGetMultiple("sp_RPT_GetReportDdls", "pvCriteria_Key", "pvReport_Id", "pvLast_Run_By_User_Id", "pvLast_Run_Date")]
    [StoredProcedureUpdate("sp_RPT_ModifyReportDdl")]
    [CachableCollection(false)]
    public class ReportDdlDto : DtoBase
    {
        #region Properties

        private int _reportDdlId;
        [DbColumn("id", IsKey = true)]
        public int ReportDdlId
        {
            get => _reportDdlId;
            set => SetValue(ref _reportDdlId, value);
        }

        private string _criteriaKey;
        [DbColumn("criteria_key")]
        public string CriteriaKey
        {
            get => _criteriaKey;
            set => SetValue(ref _criteriaKey, value);
        }

        private int _seq;
        /// <summary>
        /// Position of the statement, from 1.
        /// </summary>
        [DbColumn("seq")]
        public int Seq
        {
            get => _seq;
            set => SetValue(ref _seq, value);
        }

        private ReportUnionType _unionType;
        /// <summary>
        /// UNION or UNION ALL joining the statement to the one before; None on the first.
        /// </summary>
        [DbColumn("union_type")]
        public ReportUnionType UnionType
        {
            get => _unionType;
            set => SetValue(ref _unionType, value);
        }

        private string _selectStmt;
        [DbColumn("select_stmt")]
        public string SelectStmt
        {
            get => _selectStmt;
            set => SetValue(ref _selectStmt, value);
        }

        private string _fromStmt;
        [DbColumn("from_stmt")]
        public string FromStmt
        {
            get => _fromStmt;
            set => SetValue(ref _fromStmt, value);
        }

        private string _whereStmt;
        [DbColumn("where_stmt")]
        public string WhereStmt
        {
            get => _whereStmt;
            set => SetValue(ref _whereStmt, value);
        }

        private string _groupByStmt;
        [DbColumn("group_by_stmt")]
        public string GroupByStmt
        {
            get => _groupByStmt;
            set => SetValue(ref _groupByStmt, value);
        }

        private string _orderByStmt;
        [DbColumn("order_by_stmt")]
        public string OrderByStmt
        {
            get => _orderByStmt;
            set => SetValue(ref _orderByStmt, value);
        }

        private bool _isProtected;
        /// <summary>
        /// A protected statement is stored as it is, without the criteria.
        /// </summary>
        [DbColumn("protected_ind", DbType = typeof(string))]
        public bool IsProtected
        {
            get => _isProtected;
            set => SetValue(ref _isProtected, value);
        }

        /// <summary>
        /// Marker in a report's SELECT clause that makes the statement protected; not a column.
        /// </summary>
        public string ProtectedStatementKey => "/*p*/";

        #endregion Properties
    }
}
