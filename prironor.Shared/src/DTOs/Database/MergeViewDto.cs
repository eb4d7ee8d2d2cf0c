/*
 * Holds the header of one saved merge: the user and workspace type it was made for, its merge type
 * and when it was created. MergeColumnDto and MergeSourceDto rows refer to it through their
 * merge_view_id columns. Like them, it declares only a modify procedure.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// A merge view: one saved merge of records into a document, by a user for a workspace.
    /// </summary>
    [StoredProcedureUpdate("sp_SYS_ModifyMergeView")]
    public class MergeViewDto : DtoBase
    {
        private int _mergeViewId;
        /// <summary>
        /// MergeViewId is the id key that the column and source rows refer to.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        public int MergeViewId
        {
            get => _mergeViewId;
            set => SetValue(ref _mergeViewId, value, nameof(MergeViewId));
        }

        private int _userSecId;
        [DbColumn("user_sec_id")]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value, nameof(UserSecId));
        }

        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value, nameof(WorkspaceTypeId));
        }

        private int _mergeTypeId;
        [DbColumn("merge_type_id")]
        public int MergeTypeId
        {
            get => _mergeTypeId;
            set => SetValue(ref _mergeTypeId, value, nameof(MergeTypeId));
        }

        private DateTime _createdDate;
        /// <summary>
        /// CreatedDate is mapped like any other column and is not set by this class, so a new
        /// instance holds DateTime.MinValue until it is assigned.
        /// </summary>
        [DbColumn("created_date")]
        public DateTime CreatedDate
        {
            get => _createdDate;
            set => SetValue(ref _createdDate, value, nameof(CreatedDate));
        }
    }
}
