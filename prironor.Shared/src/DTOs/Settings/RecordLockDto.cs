/*
 * A record lock read either singly by sp_SYS_GetRecordLock or as a full list by
 * sp_SYS_GetRecordLocks, which takes no parameters. Browsable(false) keeps the workspace type and
 * lock flag out of generated grids. The DisplayName attributes give the headers for the columns
 * that are shown. No update procedure is declared on this type.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// A record being edited by a user. Get with a workspace type, record id and user tells whether
    /// someone else holds the lock; the collection lists every lock.
    /// </summary>
    [StoredProcedureGetSingle("sp_SYS_GetRecordLock", "pvWorkspace_Type_Id", "pvRecord_Id", "pvCurrentUserId")]
    [StoredProcedureGetMultiple("sp_SYS_GetRecordLocks")]
    [CachableCollection(false)]
    public class RecordLockDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// The workspace type is needed to tell apart locks on records with equal ids in different
        /// workspaces. It is hidden from grids.
        /// </summary>
        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        private int _recordId;
        [DbColumn("record_id")]
        [DisplayName("Record Id")]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value);
        }

        private string _recordName;
        [DbColumn("record_name")]
        [DisplayName("Record")]
        public string RecordName
        {
            get => _recordName;
            set => SetValue(ref _recordName, value);
        }

        /// <summary>
        /// The locked_ind column is declared with DbType string and exposed as a bool, so the
        /// mapping converts the stored indicator text.
        /// </summary>
        private bool _isLocked;
        /// <summary>
        /// True when another user holds the lock.
        /// </summary>
        [DbColumn("locked_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsLocked
        {
            get => _isLocked;
            set => SetValue(ref _isLocked, value);
        }

        private string _lockedByName;
        [DbColumn("locked_by_name")]
        [DisplayName("Locked By")]
        public string LockedByName
        {
            get => _lockedByName;
            set => SetValue(ref _lockedByName, value);
        }

        /// <summary>
        /// The lock time is nullable and stays null when the column has no value.
        /// </summary>
        private DateTime? _lockedOn;
        [DbColumn("locked_on")]
        [DisplayName("Locked On")]
        public DateTime? LockedOn
        {
            get => _lockedOn;
            set => SetValue(ref _lockedOn, value);
        }

        #endregion Properties
    }
}
