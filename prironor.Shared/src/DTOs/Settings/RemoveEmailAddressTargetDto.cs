/*
 * Lists the records whose address field contains a given address, filtered by an address scope.
 * Each row is then written back through sp_SYS_ModifyEmailAddressTarget. The current and removed
 * address columns are IgnoreOnUpdate, so they only inform the user. The update carries the id,
 * workspace type, new address text, move-to-comments flag and comment text.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// A record that holds an address being removed, with the new address text to store.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetEmailAddressTargets", "pvEmail_Address", "pvAddress_Scope")]
    [StoredProcedureUpdate("sp_SYS_ModifyEmailAddressTarget")]
    [CachableCollection(false)]
    public class RemoveEmailAddressTargetDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// The id is marked IsKey, so it is the value that identifies the row sent to the modify
        /// procedure.
        /// </summary>
        private int _recordId;
        [DbColumn("id", IsKey = true)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value);
        }

        /// <summary>
        /// The workspace type travels with the id, because an id alone names a record only within
        /// one workspace type.
        /// </summary>
        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        private string _currentEmailAddress;
        /// <summary>
        /// The whole address field as stored, which may hold several addresses.
        /// </summary>
        [DbColumn("email", IgnoreOnUpdate = true)]
        public string CurrentEmailAddress
        {
            get => _currentEmailAddress;
            set => SetValue(ref _currentEmailAddress, value);
        }

        private string _removedAddress;
        /// <summary>
        /// The address that matched and is taken out.
        /// </summary>
        [DbColumn("removed_address", IgnoreOnUpdate = true)]
        public string RemovedAddress
        {
            get => _removedAddress;
            set => SetValue(ref _removedAddress, value);
        }

        /// <summary>
        /// The new_email value is sent on update in place of the stored field. A null or empty
        /// value is passed on as it is, with no check here.
        /// </summary>
        private string _newEmailAddress;
        [DbColumn("new_email")]
        public string NewEmailAddress
        {
            get => _newEmailAddress;
            set => SetValue(ref _newEmailAddress, value);
        }

        /// <summary>
        /// The move_to_comments_ind column is text in the database and is converted to this bool by
        /// the DbType mapping.
        /// </summary>
        private bool _isMoveToComments;
        [DbColumn("move_to_comments_ind", DbType = typeof(string))]
        public bool IsMoveToComments
        {
            get => _isMoveToComments;
            set => SetValue(ref _isMoveToComments, value);
        }

        /// <summary>
        /// The comment text is sent with every update, whether or not IsMoveToComments is true.
        /// </summary>
        private string _additionalCommentText;
        [DbColumn("comment_text")]
        public string AdditionalCommentText
        {
            get => _additionalCommentText;
            set => SetValue(ref _additionalCommentText, value);
        }

        #endregion Properties
    }
}
