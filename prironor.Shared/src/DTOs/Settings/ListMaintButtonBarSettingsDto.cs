/*
 * Describes a list-maintenance button bar with seven Allow flags and seven matching SecurityKey
 * values. The buttons are move, add, edit, copy, merge, delete and list settings. Flags and
 * keywords are separate SetValue-backed properties with no coupling between them. Setting a
 * keyword does not enable its button, and clearing a flag leaves its keyword in place. Merge
 * appears only in this type and not in ListMaintButtonBarSecuritySettingsDto.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// Which buttons a list-maintenance button bar shows and the security keyword each one checks.
    /// A button whose Allow flag stays false is hidden.
    /// </summary>
    public class ListMaintButtonBarSettingsDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// Bool fields start false, so a newly created instance enables no button until its flags
        /// are set.
        /// </summary>
        private bool _allowMove;
        public bool AllowMove
        {
            get => _allowMove;
            set => SetValue(ref _allowMove, value);
        }

        private bool _allowAdd;
        public bool AllowAdd
        {
            get => _allowAdd;
            set => SetValue(ref _allowAdd, value);
        }

        private bool _allowEdit;
        public bool AllowEdit
        {
            get => _allowEdit;
            set => SetValue(ref _allowEdit, value);
        }

        private bool _allowCopy;
        public bool AllowCopy
        {
            get => _allowCopy;
            set => SetValue(ref _allowCopy, value);
        }

        /// <summary>
        /// Merge has both a flag and a keyword here. Code that moves these settings into the
        /// security-only DTO has nowhere to put the merge keyword.
        /// </summary>
        private bool _allowMerge;
        public bool AllowMerge
        {
            get => _allowMerge;
            set => SetValue(ref _allowMerge, value);
        }

        private bool _allowDelete;
        public bool AllowDelete
        {
            get => _allowDelete;
            set => SetValue(ref _allowDelete, value);
        }

        private bool _allowListSettings;
        /// <summary>
        /// Shows the list-settings button.
        /// </summary>
        public bool AllowListSettings
        {
            get => _allowListSettings;
            set => SetValue(ref _allowListSettings, value);
        }

        /// <summary>
        /// The keywords start at the SecurityKey default. They are stored whether or not the
        /// matching Allow flag is true.
        /// </summary>
        private SecurityKey _moveSecurityKeyword;
        public SecurityKey MoveSecurityKeyword
        {
            get => _moveSecurityKeyword;
            set => SetValue(ref _moveSecurityKeyword, value);
        }

        private SecurityKey _addSecurityKeyword;
        public SecurityKey AddSecurityKeyword
        {
            get => _addSecurityKeyword;
            set => SetValue(ref _addSecurityKeyword, value);
        }

        private SecurityKey _editSecurityKeyword;
        public SecurityKey EditSecurityKeyword
        {
            get => _editSecurityKeyword;
            set => SetValue(ref _editSecurityKeyword, value);
        }

        private SecurityKey _copySecurityKeyword;
        public SecurityKey CopySecurityKeyword
        {
            get => _copySecurityKeyword;
            set => SetValue(ref _copySecurityKeyword, value);
        }

        /// <summary>
        /// The merge keyword pairs with AllowMerge; nothing here checks that the two are set
        /// together.
        /// </summary>
        private SecurityKey _mergeSecurityKeyword;
        public SecurityKey MergeSecurityKeyword
        {
            get => _mergeSecurityKeyword;
            set => SetValue(ref _mergeSecurityKeyword, value);
        }

        private SecurityKey _deleteSecurityKeyword;
        public SecurityKey DeleteSecurityKeyword
        {
            get => _deleteSecurityKeyword;
            set => SetValue(ref _deleteSecurityKeyword, value);
        }

        /// <summary>
        /// The list-settings keyword pairs with AllowListSettings and, like the other keywords, is
        /// kept even when that flag is false.
        /// </summary>
        private SecurityKey _listSettingsSecurityKeyword;
        public SecurityKey ListSettingsSecurityKeyword
        {
            get => _listSettingsSecurityKeyword;
            set => SetValue(ref _listSettingsSecurityKeyword, value);
        }

        #endregion Properties
    }
}
