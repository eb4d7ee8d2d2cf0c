using prironor.Enum;
using prironor.Shared.DTOs.Login;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Decides when to look for program updates and reads the available version details.
    /// </summary>
    public interface IUpdateCheckService
    {
        /// <summary>
        /// Checks last update time and returns whether the configured amount of time has elapsed since the last update check
        /// </summary>
        bool IsUpdateCheckNeeded();

        /// <summary>
        /// Checks if there is an upgade available
        /// </summary>
        UpdateTypeEnum IsUpdateAvailable();

        /// <summary>
        /// Gets the available program version information
        /// </summary>
        AvailableProgramVersionDto GetAvailableVersionDto(bool forceNewCheck);

        /// <summary>
        /// Returns the filename of the specified Auto install json feed
        /// </summary>
        /// <param name="updType">The program type for which the json is desired</param>
        /// <returns>A string with the desired json filename</returns>
        string GetAutoInstallJsonFile(UpdateTypeEnum updType);
    }
}
