/*
 * Describes a named view of a workspace. It is read per workspace type with sp_SYS_GetViews, keyed
 * by pvWorkspace_Type_Id, and written with sp_SYS_ModifyView. ColumnList holds the view's
 * ViewColumnDataDto rows. XmlIgnore and JsonIgnore keep it out of the serialized view, so
 * serializing a view carries only its own fields. The ISystemListRecordDto members map the generic
 * list contract onto ViewName, ViewId and IsDefault; setting them through the interface changes
 * those properties.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// A named grid view of a workspace: which saved query it shows and its columns (ColumnList, loaded
    /// separately). Not cached, because views are edited through sp_SYS_ModifyView.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetViews", "pvWorkspace_Type_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyView")]
    [CachableCollection(false)]
    public class ViewDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _viewId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int ViewId
        {
            get => _viewId;
            set => SetValue(ref _viewId, value);
        }

        /// <summary>
        /// Required, and limited to 50 characters by MaxLength. It also carries GridColumnSort(1)
        /// and auto width.
        /// </summary>
        private string _viewName;
        [DbColumn("view_name")]
        [RequiredProperty("View Name")]
        [DisplayName("Name")]
        [MaxLength(50)]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string ViewName
        {
            get => _viewName;
            set => SetValue(ref _viewName, value);
        }

        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        /// <summary>
        /// QueryName is only its read-only label. To change the query, set this id.
        /// </summary>
        private int _queryId;
        /// <summary>
        /// The saved query the view filters with; 0 for none.
        /// </summary>
        [DbColumn("query_id")]
        [Browsable(false)]
        public int QueryId
        {
            get => _queryId;
            set => SetValue(ref _queryId, value);
        }

        /// <summary>
        /// Marked IgnoreOnUpdate, so an edit here is not written back; only QueryId is.
        /// </summary>
        private string _queryName;
        [DbColumn("query_name", IgnoreOnUpdate = true)]
        [DisplayName("Query")]
        public string QueryName
        {
            get => _queryName;
            set => SetValue(ref _queryName, value);
        }

        private bool _isSystem;
        /// <summary>
        /// System views cannot be deleted.
        /// </summary>
        [DbColumn("system_ind", DbType = typeof(string))]
        [DisplayName("System")]
        public bool IsSystem
        {
            get => _isSystem;
            set => SetValue(ref _isSystem, value);
        }

        /// <summary>
        /// A bool held in a string column, like IsSystem and IsDefault.
        /// </summary>
        private bool _isActive;
        [DbColumn("active_ind", DbType = typeof(string))]
        [DisplayName("Active")]
        public bool IsActive
        {
            get => _isActive;
            set => SetValue(ref _isActive, value);
        }

        private bool _isDefault;
        [DbColumn("default_ind", DbType = typeof(string))]
        [DisplayName("Default")]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        /// <summary>
        /// Only replacing the whole list goes through SetValue. Adding, removing or editing rows
        /// inside the BindingList does not pass through this setter.
        /// </summary>
        private BindingList<ViewColumnDataDto> _columnList;
        /// <summary>
        /// Null until loaded with sp_SYS_GetViewColumns; not a column.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public BindingList<ViewColumnDataDto> ColumnList
        {
            get => _columnList;
            set => SetValue(ref _columnList, value);
        }

        #region ISystemListRecordDto Members

        /// <summary>
        /// The display text of a list entry is the view name, so setting this renames the view.
        /// </summary>
        [Browsable(false)]
        public string DisplayValueProperty
        {
            get => ViewName;
            set => ViewName = value;
        }

        /// <summary>
        /// The value of a list entry is the view's key.
        /// </summary>
        [Browsable(false)]
        public int DataValueProperty
        {
            get => ViewId;
            set => ViewId = value;
        }

        /// <summary>
        /// Lets a generic list mark its default entry through IsDefault.
        /// </summary>
        [Browsable(false)]
        public bool IsDefaultProperty
        {
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}
