/*
 * Carries six SecurityKey values for the move, add, edit, copy, delete and list-settings buttons
 * of a list-maintenance bar. There are no Allow flags and no merge keyword, unlike
 * ListMaintButtonBarSettingsDto. Each property is a plain SetValue-backed value with no derived
 * state, so the properties can be set in any order.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// Security keywords only, for a button bar whose buttons are already wired; visibility is left
    /// as it is.
    /// </summary>
    public class ListMaintButtonBarSecuritySettingsDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// Every keyword field holds the SecurityKey enum's default value until it is assigned. A
        /// bar set up from a fresh instance therefore checks that default for each button.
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
        /// The delete keyword is independent of the others; setting it changes no other property.
        /// </summary>
        private SecurityKey _deleteSecurityKeyword;
        public SecurityKey DeleteSecurityKeyword
        {
            get => _deleteSecurityKeyword;
            set => SetValue(ref _deleteSecurityKeyword, value);
        }

        /// <summary>
        /// The list-settings keyword is the only one here for a button that is not a record action.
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
