using prironor.Shared.DTOs.Login;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service that provides methods for checking if a person is allowed by their license to take certain actions.
    /// </summary>
    public interface ILicenseHelperService
    {
        /// <summary>
        /// Returns whether the active license allows one more member record to be added; check it
        /// before a new member is created.
        /// </summary>
        bool AllowNewMember();

        /// <summary>
        /// Shows the License Notice as necessary
        /// </summary>
        void CheckLicenseAndShowNotice();

        /// <summary>
        /// Create a dto containing the license data
        /// </summary>
        LicenseDto GetActiveLicense();

        /// <summary>
        /// Indicates whether the user has a licensed copy of the software
        /// </summary>
        bool IsValidLicenseApplied { get; }
    }
}
