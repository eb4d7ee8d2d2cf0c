/*
 * Maps one saved search of a workspace to the saved-query procedures. Both get procedures take a
 * pvWorkspace_Type_Id parameter, so both the list and the default are looked up per workspace
 * type. Setters go through DtoBase.SetValue, and the ISystemListRecordDto members forward to
 * QueryId, QueryName and IsDefault so saved queries can fill a pick list. The collection is marked
 * not cachable, like the status list.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// A named search of a workspace, whose criteria lines are QueryCriteriaDto rows. Get with a workspace
    /// type returns that workspace's default query, or none.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetSavedQueries", "pvWorkspace_Type_Id")]
    [StoredProcedureGetSingle("sp_SYS_GetDefaultSavedQuery", "pvWorkspace_Type_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifySavedQuery")]
    [CachableCollection(false)]
    public class SavedQueryDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _queryId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int QueryId
        {
            get => _queryId;
            set => SetValue(ref _queryId, value);
        }

        /// <summary>
        /// Required, up to 50 characters and the first sort column; pick lists show it through
        /// DisplayValueProperty.
        /// </summary>
        private string _queryName;
        [DbColumn("query_name")]
        [RequiredProperty("Query Name")]
        [DisplayName("Name")]
        [MaxLength(50)]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string QueryName
        {
            get => _queryName;
            set => SetValue(ref _queryName, value);
        }

        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        private int _queryTypeId;
        /// <summary>
        /// Basic or advanced search (QuerySearchTypeEnum).
        /// </summary>
        [DbColumn("query_type_id")]
        [Browsable(false)]
        public int QueryTypeId
        {
            get => _queryTypeId;
            set => SetValue(ref _queryTypeId, value);
        }

        /// <summary>
        /// Text indicator hidden from the grid; nothing in this class sets it or checks it.
        /// </summary>
        private bool _isUserDefined;
        [DbColumn("user_defined_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsUserDefined
        {
            get => _isUserDefined;
            set => SetValue(ref _isUserDefined, value);
        }

        /// <summary>
        /// Shown as the Default column; IsDefaultProperty reads and writes this same field.
        /// </summary>
        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        [DisplayName("Default")]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        /// <summary>
        /// Each adapter is a pass-through with no storage of its own: setting DataValueProperty
        /// changes QueryId, setting DisplayValueProperty changes QueryName, and setting
        /// IsDefaultProperty changes IsDefault.
        /// </summary>
        [Browsable(false)]
        public string DisplayValueProperty
        {
            get => QueryName;
            set => QueryName = value;
        }

        [Browsable(false)]
        public int DataValueProperty
        {
            get => QueryId;
            set => QueryId = value;
        }

        [Browsable(false)]
        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}
