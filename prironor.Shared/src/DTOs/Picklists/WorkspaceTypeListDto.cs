using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// A workspace type (members, groups ...) as a choice in a list, ordered by SortOrder. Id 0 is used
    /// for "(Any)".
    /// </summary>
    public class WorkspaceTypeListDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _workspaceTypeId;
        /// <summary>
        /// A WorkspaceTypeEnum value, or 0 for any.
        /// </summary>
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        private string _displayName;
        public string DisplayName
        {
            get => _displayName;
            set => SetValue(ref _displayName, value);
        }

        private int _sortOrder;
        public int SortOrder
        {
            get => _sortOrder;
            set => SetValue(ref _sortOrder, value);
        }

        #endregion Properties

        #region ISystemListRecordDto Members

        public string DisplayValueProperty
        {
            get => DisplayName;
            set => DisplayName = value;
        }

        public int DataValueProperty
        {
            get => WorkspaceTypeId;
            set => WorkspaceTypeId = value;
        }

        private bool _isDefaultProperty;
        /// <summary>
        /// Set on the one entry a new selection starts from.
        /// </summary>
        public bool IsDefaultProperty
        {
            get => _isDefaultProperty;
            set => SetValue(ref _isDefaultProperty, value);
        }

        #endregion ISystemListRecordDto Members
    }
}
