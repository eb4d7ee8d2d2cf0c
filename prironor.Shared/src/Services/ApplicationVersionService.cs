using System;
using System.Reflection;
using prironor.Shared.DTOs.Database;

namespace prironor.Shared.Services
{
    /// <summary>
    /// The running program's version, taken from the entry assembly: its version numbers, and
    /// whether its informational version marks a beta build.
    /// </summary>
    public class ApplicationVersionService
    {
        private const int ApplicationVersionTypeId = 1;

        public static VersionDto GetConfiguredAppVersion()
        {
            Version version = GetProgramAssembly().GetName().Version ?? new Version(0, 0, 0, 0);

            return new VersionDto
            {
                VersionTypeId = ApplicationVersionTypeId,
                MajorVersion = version.Major,
                MinorVersion = version.Minor,
                PatchVersion = Math.Max(version.Build, 0),
                BuildVersion = Math.Max(version.Revision, 0)
            };
        }

        public static bool GetIsBetaRelease()
        {
            string informational = GetProgramAssembly().GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;

            return informational != null && informational.IndexOf("beta", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The program's exe; this library when there is none (a test host).
        /// </summary>
        private static Assembly GetProgramAssembly()
        {
            return Assembly.GetEntryAssembly() ?? typeof(ApplicationVersionService).Assembly;
        }
    }
}
