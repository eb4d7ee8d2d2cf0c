/*
 * Holds one row of per-user criteria as properties, each backed by a private field and tagged with
 * the database column it maps to. Every setter goes through SetValue from DtoBase, so whatever the
 * base class does on assignment applies to all properties alike. The class attribute names the
 * stored procedure tied to updates, while the column attributes mark the key column and the column
 * left out of updates.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// Names the stored procedure tied to updating this type; which properties take part follows
    /// from the DbColumn attributes below.
    /// </summary>
    [StoredProcedureUpdate("sp_SYS_ModifyUserCriteria")]
    public class UserCriteriaDto : DtoBase
    {
        /// <summary>
        /// Backing fields are meant to change only through SetValue in the setters; writing them
        /// directly skips whatever SetValue does.
        /// </summary>
        private int _workspaceTypeId;
        private int _reportId;
        private int _documentId;
        private int _queryTypeId;
        private int _userCriteriaId;
        private string _criteriaKey;
        private int _userSecId;
        private int _columnId;
        private string _columnDisplayName;
        private short _sequence;
        private string _lparen;
        private string _operator;
        private string _dataValue;
        private string _rparen;
        private string _booleanOperator;
        private string _dataValueDisplay;




        /// <summary>
        /// Browsable(false) hides this property from property grids and designers that honour
        /// System.ComponentModel attributes; it does not change the column mapping.
        /// </summary>
        [DbColumn("WorkspaceTypeId")]
        [Browsable(false)]
        public int WorkspaceTypeId { get => this._workspaceTypeId; set => SetValue(ref this._workspaceTypeId, value); }


        [DbColumn("ReportId")]
        [Browsable(false)]
        public int ReportId { get => this._reportId; set => SetValue(ref this._reportId, value); }


        [DbColumn("DocumentId")]
        [Browsable(false)]
        public int DocumentId { get => this._documentId; set => SetValue(ref this._documentId, value); }


        [DbColumn("QueryTypeId")]
        public int QueryTypeId { get => this._queryTypeId; set => SetValue(ref this._queryTypeId, value); }

        /// <summary>
        /// Maps to the column named id rather than the property name, and IsKey marks it as the row
        /// key.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int UserCriteriaId { get => this._userCriteriaId; set => SetValue(ref this._userCriteriaId, value); }

        [DbColumn("CriteriaKey")]
        public string CriteriaKey { get => this._criteriaKey; set => SetValue(ref this._criteriaKey, value); }

        [DbColumn("UserSecId")]
        public int UserSecId { get => this._userSecId; set => SetValue(ref this._userSecId, value); }

        [DbColumn("ColumnId")]
        public int ColumnId { get => this._columnId; set => SetValue(ref this._columnId, value); }

        /// <summary>
        /// IgnoreOnUpdate marks this column as one not sent on update, so edits to it are not meant
        /// to be saved.
        /// </summary>
        [DbColumn("ColumnDisplayName", IgnoreOnUpdate = true)]
        public string ColumnDisplayName { get => this._columnDisplayName; set => SetValue(ref this._columnDisplayName, value); }

        /// <summary>
        /// Typed as short, so values are limited to -32768 through 32767.
        /// </summary>
        [DbColumn("Sequence")]
        public short Sequence { get => this._sequence; set => SetValue(ref this._sequence, value); }

        [DbColumn("Lparen")]
        public string Lparen { get => this._lparen; set => SetValue(ref this._lparen, value); }

        [DbColumn("Operator")]
        public string Operator { get => this._operator; set => SetValue(ref this._operator, value); }

        [DbColumn("DataValue")]
        public string DataValue { get => this._dataValue; set => SetValue(ref this._dataValue, value); }

        [DbColumn("Rparen")]
        public string Rparen { get => this._rparen; set => SetValue(ref this._rparen, value); }

        [DbColumn("BooleanOperator")]
        public string BooleanOperator { get => this._booleanOperator; set => SetValue(ref this._booleanOperator, value); }

        /// <summary>
        /// Unlike ColumnDisplayName, this display value has no IgnoreOnUpdate, so it is included in
        /// updates alongside DataValue.
        /// </summary>
        [DbColumn("DataValueDisplay")]
        public string DataValueDisplay { get => this._dataValueDisplay; set => SetValue(ref this._dataValueDisplay, value); }




    }
}
