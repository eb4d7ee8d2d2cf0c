using prironor.Shared.DTOs.Server;
using prironor.Shared.Interfaces.Exceptions;
using System;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Controls the server's Windows service and its INI settings: status, start, stop, install and
    /// remove.
    /// </summary>
    public interface IServerService
    {
        /// <summary>
        /// Save settings to the ini file
        /// </summary>
        void FlushIniSettings();

        /// <summary>
        /// Check if the server is running
        /// </summary>
        IResult GetServiceStatus();

        /// <summary>
        /// Set appropriate callback service to handle logging while install/remove runs
        /// </summary>
        void SetLogCallbackAction(System.Action<string> callback);

        /// <summary>
        /// Reads the INI file and returns it in a ServerSettings object
        /// </summary>
        ServerSettingsDto GetIniSettings();

        /// <summary>
        /// Assigns Dto values to the ini file
        /// </summary>
        bool SaveIniSettings(ServerSettingsDto dto);

        /// <summary>
        /// Start the server if needed
        /// </summary>
        bool StartServer();

        /// <summary>
        /// Stop the service if needed
        /// </summary>
        bool StopServer();

        /// <summary>
        /// Return the existence of a service with the supplied service name
        /// </summary>
        bool GetServiceExists(string serviceName);

        /// <summary>
        /// Return whether a service isrunning.  Will return false if service doesn't exist.
        /// </summary>
        bool GetIsServiceRunning(string serviceName);

        /// <summary>
        /// Calls the server settings exe and installs the Windows service.
        /// </summary>
        bool InstallService(ServerSettingsDto settingsDto); 

        /// <summary>
        /// Calls the server settings exe and removes the Windows service.
        /// </summary>
        bool RemoveService(Action<string> callback, string serviceName); 
    }
}
