using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// One line of an advanced query: brackets, field, operator, value and the AND/OR that joins the next
    /// line. Not cached, because lines are edited through sp_SYS_ModifyQueryCriteria.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetQueryCriteria", "pvQuery_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyQueryCriteria")]
    [CachableCollection(false)]
    public class QueryCriteriaDto : DtoBase
    {
        #region Properties

        private int _queryCriteriaId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int QueryCriteriaId
        {
            get => _queryCriteriaId;
            set => SetValue(ref _queryCriteriaId, value);
        }

        private int _queryId;
        /// <summary>
        /// The saved query the line belongs to.
        /// </summary>
        [DbColumn("query_id")]
        [Browsable(false)]
        public int QueryId
        {
            get => _queryId;
            set => SetValue(ref _queryId, value);
        }

        private short _sequence;
        /// <summary>
        /// Position of the line, counted from 1 over lines that have a column.
        /// </summary>
        [DbColumn("sequence")]
        [Browsable(false)]
        public short Sequence
        {
            get => _sequence;
            set => SetValue(ref _sequence, value);
        }

        private string _lparen;
        [DbColumn("lparen")]
        [DisplayName("(")]
        [GridColumnWidthMax(40)]
        public string Lparen
        {
            get => _lparen;
            set => SetValue(ref _lparen, value);
        }

        private int _columnId;
        [DbColumn("column_id")]
        [Browsable(false)]
        public int ColumnId
        {
            get => _columnId;
            set => SetValue(ref _columnId, value);
        }

        private string _columnName;
        [DbColumn("column_name", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string ColumnName
        {
            get => _columnName;
            set => SetValue(ref _columnName, value);
        }

        private string _columnDisplayName;
        [DbColumn("column_display_name", IgnoreOnUpdate = true)]
        [DisplayName("Field")]
        [GridColumnWidthAuto]
        public string ColumnDisplayName
        {
            get => _columnDisplayName;
            set => SetValue(ref _columnDisplayName, value);
        }

        private string _operator;
        [DbColumn("operator")]
        [DisplayName("Operator")]
        public string Operator
        {
            get => _operator;
            set => SetValue(ref _operator, value);
        }

        private string _dataValue;
        /// <summary>
        /// The value as the query compares it.
        /// </summary>
        [DbColumn("data_value")]
        [Browsable(false)]
        public string DataValue
        {
            get => _dataValue;
            set => SetValue(ref _dataValue, value);
        }

        private string _dataValueDisplay;
        /// <summary>
        /// The value as the user sees it.
        /// </summary>
        [DbColumn("data_value_display")]
        [DisplayName("Value")]
        [GridColumnWidthAuto]
        public string DataValueDisplay
        {
            get => _dataValueDisplay;
            set => SetValue(ref _dataValueDisplay, value);
        }

        private string _rparen;
        [DbColumn("rparen")]
        [DisplayName(")")]
        [GridColumnWidthMax(40)]
        public string Rparen
        {
            get => _rparen;
            set => SetValue(ref _rparen, value);
        }

        private string _booleanOperator;
        /// <summary>
        /// AND or OR joining the next line; null on the last line.
        /// </summary>
        [DbColumn("boolean_operator")]
        [DisplayName("And/Or")]
        public string BooleanOperator
        {
            get => _booleanOperator;
            set => SetValue(ref _booleanOperator, value);
        }

        #endregion Properties
    }
}
