/*
 * Carries one row for sp_SYS_ModifyUserCriteriaPkRefresh, the only procedure declared on this
 * class, so no get procedure exists to read it back through these attributes. Its column names are
 * in PascalCase rather than the snake_case of the other DTOs, and a DbColumn name has to match the
 * procedure's column as written.
 */
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// Stages one record's primary key under a new criteria key, so a workspace can reload just that record.
    /// </summary>
    [StoredProcedureUpdate("sp_SYS_ModifyUserCriteriaPkRefresh")]
    public class UserCriteriaPkRefreshDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// Key of the staged row; UserSecId and WorkspaceTypeId travel with it as plain ints that
        /// nothing in this class checks.
        /// </summary>
        private int _userCriteriaId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int UserCriteriaId
        {
            get => _userCriteriaId;
            set => SetValue(ref _userCriteriaId, value);
        }

        private int _userSecId;
        [DbColumn("UserSecId")]
        [Browsable(false)]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value);
        }

        /// <summary>
        /// CriteriaKey and BooleanOperator are free strings; nothing in this class checks their
        /// content or length.
        /// </summary>
        private string _criteriaKey;
        [DbColumn("CriteriaKey")]
        public string CriteriaKey
        {
            get => _criteriaKey;
            set => SetValue(ref _criteriaKey, value);
        }

        private int _workspaceTypeId;
        [DbColumn("WorkspaceTypeId")]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        private int _pkDataValue;
        /// <summary>
        /// The record id to reload.
        /// </summary>
        [DbColumn("PkDataValue")]
        public int PkDataValue
        {
            get => _pkDataValue;
            set => SetValue(ref _pkDataValue, value);
        }

        private string _booleanOperator;
        [DbColumn("BooleanOperator")]
        public string BooleanOperator
        {
            get => _booleanOperator;
            set => SetValue(ref _booleanOperator, value);
        }

        #endregion Properties
    }
}
