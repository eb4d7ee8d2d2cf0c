using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service that provides security type methods
    /// </summary>
    public interface ISecurityService
    {
        /// <summary>
        /// Initializes the service for use, must be called before the service is used.
        /// </summary>
        IResult Initialize();

        /// <summary>
        /// Checks if the request to perform the action specified by the keyword is allowed based on the security settings, shows an error message if not.
        /// </summary>
        bool CheckAllowed(SecurityKey ruleKeyword, bool showError);

        /// <summary>
        /// Checks if the request to perform the action specified by the keyword is allowed based on the security settings, shows an error message if not.
        /// </summary>
        bool CheckAllowed(SecurityKey ruleKeyword);

        /// <summary>
        /// Reloads the rules from the database
        /// </summary>
        void ReloadRules();

        /// <summary>
        /// Set's whether the service has record locking enabled or not.
        /// </summary>
        void SetRecordLocking(bool useLocking);

        /// <summary>
        /// Returns true if the license is configured so that the logged in user is the administrator
        /// </summary>
        bool IsAdministratorUser();

        /// <summary>
        /// Locks the record in the locking table so no other user can update it.
        /// </summary>
        bool LockRecord(WorkspaceTypeEnum workspaceType, int recordId, string recordName);

        /// <summary>
        /// Unlocks the record for all users to update
        /// </summary>
        void UnlockRecord(WorkspaceTypeEnum workspaceType, int recordId);

        /// <summary>
        /// Show an error message that we got a general failure when updating the settings.
        /// </summary>
        void ShowGeneralMessage();
    }
}
