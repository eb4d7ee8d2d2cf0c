/*
 * File and folder dialogs and directory lookups. The filter lists supply FileFilterDto entries for
 * each kind of browse dialog, and the Browse methods return the chosen paths. The server directory
 * getters take a useBackslashes flag that defaults to false. The last-used export, import and
 * restore folders can be read and stored. GetCleanDatabaseFolderName returns an IResult rather
 * than a string.
 */
using System.Collections.Generic;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    public interface IDirectoryService
    {
        List<FileFilterDto> ImageFilter { get; }
        List<FileFilterDto> GridExportFilter { get; }
        List<FileFilterDto> AllFilter { get; }
        List<FileFilterDto> TxtFilter { get; }
        List<FileFilterDto> CsvFilter { get; }
        List<FileFilterDto> ExeFilter { get; }
        List<FileFilterDto> PdfFilter { get; }
        List<FileFilterDto> UserReportExportFilter { get; }
        List<FileFilterDto> XlsxFilter { get; }
        List<FileFilterDto> ImportFilter { get; }
        List<FileFilterDto> ImportMapFilter { get; }
        List<FileFilterDto> BackupFileFilter { get; }
        /// <summary>
        /// description and initialDirectory default to null, and allowNewFolder defaults to true.
        /// </summary>
        string BrowseForFolder(string description = null, string initialDirectory = null, bool allowNewFolder = true);
        string BrowseForFileOpen(string title, List<FileFilterDto> fileFilters, string initialDirectory);
        /// <summary>
        /// allowMultiple defaults to true, and the chosen paths come back as a list.
        /// </summary>
        List<string> BrowseForFileOpenMulti(string title, List<FileFilterDto> fileFilters, string initialDirectory, bool allowMultiple = true);
        string BrowseForImageFileOpen();
        string BrowseForFileSave(string title, List<FileFilterDto> fileFilters, string initialDirectory, string defaultFileName = "");
        string BrowseForFiles(string title, List<FileFilterDto> fileFilters, string initialDirectory);
        /// <summary>
        /// Each server directory getter takes the same optional useBackslashes flag.
        /// </summary>
        string GetServerDataDirectory(bool useBackslashes = false);
        string GetServerBaseDirectory(bool useBackslashes = false);
        string GetServerTempDirectory(bool useBackslashes = false);
        string GetLastExportDirectory();
        string GetLastImportDirectory();
        void SetLastExportDirectory(string directoryPath);
        void SetLastImportDirectory(string directoryPath);
        string GetLastRestoreDirectory();
        void SetLastRestoreDirectory(string dir);
        /// <summary>
        /// Returns the log file directory as a string.
        /// </summary>
        string GetLogFileDirectory();
        IResult GetCleanDatabaseFolderName(string databaseName);
    }
}
