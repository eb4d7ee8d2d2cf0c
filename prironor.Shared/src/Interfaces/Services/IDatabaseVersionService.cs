/*
 * Checks and upgrades the database version. SetStatusMessageCallback registers a callback that
 * takes an int and a string. CheckDatabaseVersion returns a result enum. UpgradeDatabase and its
 * async form return an UpgradeResultDto.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using prironor.Enum;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    public interface IDatabaseVersionService
    {
        void SetStatusMessageCallback(Action<int, string> statusMessageCallback);
        VersionCheckResultEnum CheckDatabaseVersion();

        UpgradeResultDto UpgradeDatabase();
        Task<UpgradeResultDto> UpgradeDatabaseAsync();
        /// <summary>
        /// progressValue defaults to 0 and isFinal defaults to true.
        /// </summary>
        IResult ReloadSystemTables(int progressValue = 0, bool isFinal = true);
        /// <summary>
        /// Returns the current version as a list of ints.
        /// </summary>
        List<int> GetCurrentVersion();
        IResult ApplyInterimBuildChanges();
    }
}
