/*
 * Carries the three SQL text parts of a user-defined report. They are read as one row by
 * sp_RPT_GetUserReportBaseSql, with the report id passed as pvReport_Id, and mapped by DbColumn
 * onto SelectStmt, FromStmt and OrderByStmt. No update procedure is declared, and the class is
 * marked CachableCollection(false).
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// The statement a user-defined report selects its fields with, built by the database from the
    /// report's columns.
    /// </summary>
    [StoredProcedureGetSingle("sp_RPT_GetUserReportBaseSql", "pvReport_Id")]
    [CachableCollection(false)]
    public class UserReportBaseSqlDto : DtoBase
    {
        #region Properties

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

        /// <summary>
        /// Nothing in this class joins the three parts into one statement; each is held as the
        /// string the procedure returned.
        /// </summary>
        private string _orderByStmt;
        [DbColumn("order_by_stmt")]
        public string OrderByStmt
        {
            get => _orderByStmt;
            set => SetValue(ref _orderByStmt, value);
        }

        #endregion Properties
    }
}
