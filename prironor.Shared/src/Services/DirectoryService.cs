/*
 * Wraps the Windows Forms folder, open and save dialogs in a service exported through MEF, and
 * supplies the filter lists those dialogs take. Filter lists become a dialog filter string through
 * GetFilterString, and opening a single file goes through the multi-select routine with
 * multiselect turned off. Remembered export, import and image folders are read from and written to
 * preferences through the data service. Restore and database-server folders come from the server
 * INI file through the shared INI service, which must have that file selected before each read or
 * write; the three server paths are cached after the first read. The service also turns a database
 * name into a lower-case folder name, rejecting names that end up empty or match a reserved-word
 * list.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using prironor.Mvvm.Messenging;


namespace prironor.Shared.Services
{
  /// <summary>
  /// The Export attribute registers this class with MEF under IDirectoryService, so consumers get
  /// it from the container instead of constructing it.
  /// </summary>
  [Export(typeof(IDirectoryService))]
  public class DirectoryService : MtServiceBase, IDirectoryService
  {

    /// <summary>
    /// MEF calls this constructor and supplies the three services, which are kept in get-only
    /// properties and never reassigned.
    /// </summary>
    [ImportingConstructor]
    public  DirectoryService(IIniService iniSvc, IExceptionService exceptionSvc, IDataService dataSvc)
    {
      this.IniSvc = iniSvc;
      this.ExceptionSvc = exceptionSvc;
      this.DataSvc = dataSvc;
    }


    /// <summary>
    /// Cache of the server data directory read from the INI file; null means not read yet, and
    /// SetServerPaths fills it together with the other two paths.
    /// </summary>
    private string ServerDataDirectory { get; set; }
    private string ServerBaseDirectory { get; set; }
    private string ServerTempDirectory { get; set; }

    private IIniService IniSvc { get; }
    private IExceptionService ExceptionSvc { get; }
    private IDataService DataSvc { get; }


    /// <summary>
    /// Each getter builds a new list on every access, so a caller can change the returned list
    /// without affecting later callers. Each entry pairs the text shown in the dialog's type box
    /// with a semicolon-separated list of patterns.
    /// </summary>
    public List<FileFilterDto> GridExportFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("PDF Files (*.pdf)", "*.pdf"),
          new FileFilterDto("Excel Files (*.xlsx, *.csv)", "*.xlsx;*.csv"),
          new FileFilterDto("Text Files (*.txt, *.csv)", "*.txt;*.csv")
        };
      }
    }

    public List<FileFilterDto> AllFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("All Files (*.*)", "*.*")
        };
      }
    }

    public List<FileFilterDto> PdfFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("PDF Files (*.pdf)", "*.pdf")
        };
      }
    }

    public List<FileFilterDto> XlsxFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("Excel Files (*.xlsx)", "*.xlsx")
        };
      }
    }

    public List<FileFilterDto> TxtFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("Text Files (*.txt)", "*.txt")
        };
      }
    }

    public List<FileFilterDto> CsvFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("CSV Files (*.csv)", "*.csv")
        };
      }
    }

    public List<FileFilterDto> UserReportExportFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("User Report Exports (*.export)", "*.export")
        };
      }
    }

    /// <summary>
    /// Offers two separate entries, so the open dialog shows text and CSV files one type at a time,
    /// unlike the combined entries in GridExportFilter.
    /// </summary>
    public List<FileFilterDto> ImportFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("Text Files (*.txt)", "*.txt"),
          new FileFilterDto("CSV Files (*.csv)", "*.csv")
        };
      }
    }

    public List<FileFilterDto> ExeFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("Program Files (*.exe)", "*.exe")
        };
      }
    }

    public List<FileFilterDto> ImageFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("Image Files (*.jpg, *.bmp, *.gif, *.png)", "*.jpg;*.bmp;*.gif;*.png")
        };
      }
    }

    public List<FileFilterDto> BackupFileFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("Backup Files (*.sql)", "*.sql")
        };
      }
    }

    public List<FileFilterDto> ImportMapFilter
    {
      get
      {
        return new List<FileFilterDto>()
        {
          new FileFilterDto("Map Files (*.map)", "*.map")
        };
      }
    }


    /// <summary>
    /// Shows a folder picker that starts at initialDirectory, or at the application's Documents
    /// folder when that is null, and returns the chosen path; cancelling returns an empty string,
    /// never null.
    /// </summary>
    public string BrowseForFolder(string description = null, string initialDirectory = null, bool allowNewFolder = true)
    {
      var folderPath = "";

      var dlg = new FolderBrowserDialog
      {
        Description = description,
        SelectedPath = initialDirectory ?? ApplicationService.MyDocumentsAppDirectory,
        ShowNewFolderButton = allowNewFolder
      };

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        folderPath = dlg.SelectedPath;
      }

      return folderPath;
    }


    /// <summary>
    /// Runs the multi-select routine with multiselect off and takes its first path. A cancelled
    /// dialog gives an empty list and so an empty string, and an empty filter list throws from the
    /// inner call.
    /// </summary>
    public string BrowseForFileOpen(string title, List<FileFilterDto> fileFilters, string initialDirectory)
    {
      var filePath = string.Empty;

      var result = BrowseForFileOpenMulti(title, fileFilters, initialDirectory, false);
      if (result.Any())
      {
        filePath = result.First();
      }

      return filePath;
    }


    /// <summary>
    /// Returns the chosen paths, or an empty list when the dialog is cancelled. The dialog requires
    /// each file and its folder to exist, so every returned path existed at the moment it was
    /// selected.
    /// </summary>
    public List<string> BrowseForFileOpenMulti(string title, List<FileFilterDto> fileFilters, string initialDirectory, bool allowMultiple = true)
    {
      // An empty filter list is rejected here with an ArgumentNullException naming fileFilters; a
      // null list makes the LINQ Any call throw before this check can run.
      if (!fileFilters.Any())
      {
        throw new ArgumentNullException(paramName: nameof(fileFilters), message: "No file filter provided.");
      }

      var selectedFiles = new List<string>();

      var filter = GetFilterString(fileFilters);
      // RestoreDirectory puts the process's current directory back after the dialog closes, so
      // picking a file does not change how relative paths resolve elsewhere. The dialog is
      // disposed at the end of the using block.
      using (var dlg = new OpenFileDialog
      {
        Title = title ?? "Choose File",
        InitialDirectory = initialDirectory ?? ApplicationService.MyDocumentsAppDirectory,
        RestoreDirectory = true,
        CheckFileExists = true,
        CheckPathExists = true,
        ReadOnlyChecked = false,
        ValidateNames = true,
        Multiselect = allowMultiple,
        Filter = filter
      })
      {
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // With multiselect on, FileNames holds every selected path; with it off, FileName holds
          // the single one, so each branch reads the property that matches the dialog mode.
          if (allowMultiple)
          {
            selectedFiles = dlg.FileNames.ToList();
          }
          else
          {
            selectedFiles.Add(dlg.FileName);
          }
        }
      }

      return selectedFiles;
    }

    public string BrowseForImageFileOpen()
    {
      // The preference value may be empty, and Directory.Exists returns false for an empty or null
      // path, so the Documents folder is used in that case.
      var lastPref = DataSvc.GetPreference(Enum.Preference.GeneralPrefsDefaultImageDirectory);
      var lastImageDirectory = lastPref.PreferenceValue;
      if (!Directory.Exists(lastImageDirectory))
      {
        lastImageDirectory = ApplicationService.MyDocumentsAppDirectory;
      }

      var imageFilePath = BrowseForFileOpen(null, ImageFilter, lastImageDirectory);

      // The folder is saved only when a file was chosen and no folder was stored before; once a
      // value is stored, later picks leave it unchanged. Example: with the stored value empty and
      // C:\Pics\a.png chosen, C:\Pics is saved.
      var isStoringLastImageDirectory = !string.IsNullOrEmpty(imageFilePath) && string.IsNullOrEmpty(lastPref.PreferenceValue);
      if (isStoringLastImageDirectory)
      {
        // Save the image directory for next time
        lastPref.PreferenceValue = Path.GetDirectoryName(imageFilePath);
        var result = DataSvc.SetPreference(lastPref);
        // A failed save is handed to the exception service, and the chosen path is still returned.
        if (result.IsError)
        {
          ExceptionSvc.HandleErrorResult(result);
        }
      }

      return imageFilePath;
    }


    /// <summary>
    /// OverwritePrompt makes the dialog ask before replacing an existing file, and AddExtension
    /// lets it add an extension to a name typed without one. Cancelling leaves the result as an
    /// empty string.
    /// </summary>
    public string BrowseForFileSave(string title, List<FileFilterDto> fileFilters, string initialDirectory, string defaultFileName = "")
    {
      var filePath = string.Empty;

      var filter = GetFilterString(fileFilters);
      var dlg = new SaveFileDialog
      {
        Title = title ?? "Save As",
        AddExtension = true,
        InitialDirectory = initialDirectory ?? ApplicationService.MyDocumentsAppDirectory,
        CreatePrompt = false,
        CheckFileExists = false,
        CheckPathExists = true,
        RestoreDirectory = true,
        OverwritePrompt = true,
        ValidateNames = true,
        Filter = filter,
        FileName = defaultFileName
      };

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        filePath = dlg.FileName;
      }

      // Additional check: is the file locked?
      if (File.Exists(filePath))
      {
        // A chosen file that is locked sends a file-busy notification through the messenger,
        // carrying only the file name, and the path is dropped. After a cancel the path is empty,
        // File.Exists returns false for it, and this check is skipped.
        if (FileHelper.GetIsFileLocked(filePath))
        {
          Messenger.Default.Send(new NotificationFileIsBusy(Path.GetFileName(filePath)));

          // Callers can therefore see three outcomes: a path, an empty string for a cancel, or
          // null for a locked file.
          filePath = null;
        }
      }

      return filePath;
    }


    /// <summary>
    /// Behaves exactly like BrowseForFileOpen, so only one file is returned and multiselect stays
    /// off.
    /// </summary>
    public string BrowseForFiles(string title, List<FileFilterDto> fileFilters, string initialDirectory)
    {
      return BrowseForFileOpen(title, fileFilters, initialDirectory);
    }


    /// <summary>
    /// Reads all three server paths from the INI file on first use and caches them; while the
    /// cached value is still null, each call reads the INI file again. With useBackslashes, forward
    /// slashes become backslashes, so C:/db/data/ becomes C:\db\data\, and a null value becomes an
    /// empty string; without it, null is returned as is.
    /// </summary>
    public string GetServerDataDirectory(bool useBackslashes = false)
    {
      if (ServerDataDirectory == null)
      {
        SetServerPaths();
      }

      if (useBackslashes)
      {
        return (ServerDataDirectory ?? "").Replace("/", @"\");
      }

      return ServerDataDirectory;
    }


    /// <summary>
    /// Same lazy load and slash handling as GetServerDataDirectory, applied to the basedir entry.
    /// </summary>
    public string GetServerBaseDirectory(bool useBackslashes = false)
    {
      if (ServerBaseDirectory == null)
      {
        SetServerPaths();
      }

      if (useBackslashes)
      {
        return (ServerBaseDirectory ?? "").Replace("/", @"\");
      }

      return ServerBaseDirectory;
    }


    /// <summary>
    /// Same lazy load and slash handling as GetServerDataDirectory, applied to the tmpdir entry.
    /// </summary>
    public string GetServerTempDirectory(bool useBackslashes = false)
    {
      if (ServerTempDirectory == null)
      {
        SetServerPaths();
      }

      if (useBackslashes)
      {
        return (ServerTempDirectory ?? "").Replace("/", @"\");
      }

      return ServerTempDirectory;
    }


    /// <summary>
    /// Returns the stored preference value as it is, with no check that the folder still exists.
    /// </summary>
    public string GetLastExportDirectory()
    {
      var lastPref = DataSvc.GetPreference(Enum.Preference.DirectoriesLastExportDir);

      return lastPref.PreferenceValue;
    }


    /// <summary>
    /// Stores the path only while no export folder has been saved; a non-empty stored value is kept
    /// and the argument is ignored. Save errors go to the exception service and are not thrown.
    /// </summary>
    public void SetLastExportDirectory(string directoryPath)
    {
      var lastPref = DataSvc.GetPreference(Enum.Preference.DirectoriesLastExportDir);

      if (string.IsNullOrEmpty(lastPref.PreferenceValue))
      {
        lastPref.PreferenceValue = directoryPath;
        var result = DataSvc.SetPreference(lastPref);
        if (result.IsError)
        {
          ExceptionSvc.HandleErrorResult(result);
        }
      }
    }


    public string GetLastImportDirectory()
    {
      var lastPref = DataSvc.GetPreference(Enum.Preference.DirectoriesLastImportDir);

      return lastPref.PreferenceValue;
    }


    /// <summary>
    /// Follows the same rule as SetLastExportDirectory, for the import folder preference.
    /// </summary>
    public void SetLastImportDirectory(string directoryPath)
    {
      var lastPref = DataSvc.GetPreference(Enum.Preference.DirectoriesLastImportDir);

      if (string.IsNullOrEmpty(lastPref.PreferenceValue))
      {
        lastPref.PreferenceValue = directoryPath;
        var result = DataSvc.SetPreference(lastPref);
        if (result.IsError)
        {
          ExceptionSvc.HandleErrorResult(result);
        }
      }
    }


    /// <summary>
    /// The INI service is shared and other methods point it at files, so this method selects the
    /// server INI file before every read.
    /// </summary>
    public string GetLastRestoreDirectory()
    {
      IniSvc.SetIniFile(ApplicationService.ServerIniFile);

      var dir = IniSvc.ReadValue("mtpgm", "LastRestoreDir");
      // A missing entry, or a folder that no longer exists, falls back to the Backup subfolder of
      // the default backup directory.
      if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
      {
        dir = ApplicationService.DefaultBackupDirectory + @"\Backup";
      }

      return dir;
    }


    public void SetLastRestoreDirectory(string dir)
    {
      // Store the directory so it can be the initial directory next time a restore is done.
      IniSvc.SetIniFile(ApplicationService.ServerIniFile);
      // Writes the value as given, with no existence check; GetLastRestoreDirectory does the check
      // when reading instead.
      IniSvc.WriteValue("mtpgm", "LastRestoreDir", dir);
    }


    /// <summary>
    /// Built from the Documents application folder plus a Logs subfolder; the folder is neither
    /// created nor checked here.
    /// </summary>
    public string GetLogFileDirectory()
    {
      return ApplicationService.MyDocumentsAppDirectory + @"\Logs";
    }


    /// <summary>
    /// Selects the server INI file first, then reads datadir, basedir and tmpdir from its mysqld
    /// section into the three cache properties in one pass.
    /// </summary>
    private void SetServerPaths()
    {
      IniSvc.SetIniFile(ApplicationService.ServerIniFile);

      ServerDataDirectory = IniSvc.ReadValue("mysqld", "datadir");
      ServerBaseDirectory = IniSvc.ReadValue("mysqld", "basedir");
      ServerTempDirectory = IniSvc.ReadValue("mysqld", "tmpdir");
    }


    /// <summary>
    /// Example: "  My Db-2 " trims to "My Db-2", spaces become underscores to give "My_Db-2", the
    /// regex drops the hyphen to give "My_Db2", and the result is Ok("my_db2"). A null name throws
    /// on Trim.
    /// </summary>
    public IResult GetCleanDatabaseFolderName(string databaseName)
    {
      var folderName = databaseName.Trim();
      folderName = folderName.Replace(" ", "_");

      // Keeps only ASCII letters, digits, underscore and space, and spaces are already replaced,
      // so in practice only letters, digits and underscores survive. Accented and other non-ASCII
      // letters are removed as well.
      var regex = new Regex(@"[^ A-Za-z0-9_]");
      folderName = regex.Replace(folderName, "");

      // A name made only of removed characters, such as "!!!", ends up empty and is rejected here.
      if (string.IsNullOrWhiteSpace(folderName))
      {
        return new AppError("The supplied database name cannot be cannot be converted to a valid server folder name.");
      }

      // The reserved-word check runs on the cleaned name and ignores case, so "Select" and "
      // select " are both rejected; lower-casing happens only after it.
      if (IsDatabaseReservedWord(folderName))
      {
        return new AppError("The supplied database name is a reserved word (it has special meaning to the database server).");
      }

      return new Ok(folderName.ToLower());
    }

    /// <summary>
    /// Builds the dialog Filter string, which alternates display text and pattern separated by
    /// vertical bars. Example: PdfFilter plus XlsxFilter gives "PDF Files (*.pdf)|*.pdf|Excel Files
    /// (*.xlsx)|*.xlsx", and an empty list gives an empty string.
    /// </summary>
    private string GetFilterString(IEnumerable<FileFilterDto> fileFilters)
    {
      var filterString = new StringBuilder();

      foreach (var filter in fileFilters)
      {
        // A bar is added before every entry except the first, so the string neither starts nor
        // ends with one.
        if (filterString.Length>0)
        {
          filterString.Append("|");
        }
        filterString.Append(filter.FilterName + "|" + filter.FilterExtension);
      }

      return filterString.ToString();
    }

    #region MySQL Reserved Words
    /// <summary>
    /// Upper-cases with the invariant culture so the match does not depend on the user's culture,
    /// for example Turkish dotted i, and so it lines up with the upper-case labels below. Any name
    /// not listed returns false.
    /// </summary>
    private static bool IsDatabaseReservedWord(string dbName)
    {
      var uName = dbName.ToUpperInvariant();
      switch (uName)
      {
        case "ACCESSIBLE": return true;
        case "ADD": return true;
        case "ALL": return true;
        case "ALTER": return true;
        case "ANALYZE": return true;
        case "AND": return true;
        case "AS": return true;
        case "ASC": return true;
        case "ASENSITIVE": return true;
        case "BEFORE": return true;
        case "BETWEEN": return true;
        case "BIGINT": return true;
        case "BINARY": return true;
        case "BLOB": return true;
        case "BOTH": return true;
        case "BY": return true;
        case "CALL": return true;
        case "CASCADE": return true;
        case "CASE": return true;
        case "CHANGE": return true;
        case "CHAR": return true;
        case "CHARACTER": return true;
        case "CHECK": return true;
        case "COLLATE": return true;
        case "COLUMN": return true;
        case "CONDITION": return true;
        case "CONSTRAINT": return true;
        case "CONTINUE": return true;
        case "CONVERT": return true;
        case "CREATE": return true;
        case "CROSS": return true;
        case "CURRENT_DATE": return true;
        case "CURRENT_ROLE": return true;
        case "CURRENT_TIME": return true;
        case "CURRENT_TIMESTAMP": return true;
        case "CURRENT_USER": return true;
        case "CURSOR": return true;
        case "DATABASE": return true;
        case "DATABASES": return true;
        case "DAY_HOUR": return true;
        case "DAY_MICROSECOND": return true;
        case "DAY_MINUTE": return true;
        case "DAY_SECOND": return true;
        case "DEC": return true;
        case "DECIMAL": return true;
        case "DECLARE": return true;
        case "DEFAULT": return true;
        case "DELAYED": return true;
        case "DELETE": return true;
        case "DELETE_DOMAIN_ID": return true;
        case "DESC": return true;
        case "DESCRIBE": return true;
        case "DETERMINISTIC": return true;
        case "DISTINCT": return true;
        case "DISTINCTROW": return true;
        case "DIV": return true;
        case "DO_DOMAIN_IDS": return true;
        case "DOUBLE": return true;
        case "DROP": return true;
        case "DUAL": return true;
        case "EACH": return true;
        case "ELSE": return true;
        case "ELSEIF": return true;
        case "ENCLOSED": return true;
        case "ESCAPED": return true;
        case "EXCEPT": return true;
        case "EXISTS": return true;
        case "EXIT": return true;
        case "EXPLAIN": return true;
        case "FALSE": return true;
        case "FETCH": return true;
        case "FLOAT": return true;
        case "FLOAT4": return true;
        case "FLOAT8": return true;
        case "FOR": return true;
        case "FORCE": return true;
        case "FOREIGN": return true;
        case "FROM": return true;
        case "FULLTEXT": return true;
        case "GENERAL": return true;
        case "GRANT": return true;
        case "GROUP": return true;
        case "HAVING": return true;
        case "HIGH_PRIORITY": return true;
        case "HOUR_MICROSECOND": return true;
        case "HOUR_MINUTE": return true;
        case "HOUR_SECOND": return true;
        case "IF": return true;
        case "IGNORE": return true;
        case "IGNORE_DOMAIN_IDS": return true;
        case "IGNORE_SERVER_IDS": return true;
        case "IN": return true;
        case "INDEX": return true;
        case "INFILE": return true;
        case "INNER": return true;
        case "INOUT": return true;
        case "INSENSITIVE": return true;
        case "INSERT": return true;
        case "INT": return true;
        case "INT1": return true;
        case "INT2": return true;
        case "INT3": return true;
        case "INT4": return true;
        case "INT8": return true;
        case "INTEGER": return true;
        case "INTERSECT": return true;
        case "INTERVAL": return true;
        case "INTO": return true;
        case "IS": return true;
        case "ITERATE": return true;
        case "JOIN": return true;
        case "KEY": return true;
        case "KEYS": return true;
        case "KILL": return true;
        case "LEADING": return true;
        case "LEAVE": return true;
        case "LEFT": return true;
        case "LIKE": return true;
        case "LIMIT": return true;
        case "LINEAR": return true;
        case "LINES": return true;
        case "LOAD": return true;
        case "LOCALTIME": return true;
        case "LOCALTIMESTAMP": return true;
        case "LOCK": return true;
        case "LONG": return true;
        case "LONGBLOB": return true;
        case "LONGTEXT": return true;
        case "LOOP": return true;
        case "LOW_PRIORITY": return true;
        case "MASTER_HEARTBEAT_PERIOD": return true;
        case "MASTER_SSL_VERIFY_SERVER_CERT": return true;
        case "MATCH": return true;
        case "MAXVALUE": return true;
        case "MEDIUMBLOB": return true;
        case "MEDIUMINT": return true;
        case "MEDIUMTEXT": return true;
        case "MIDDLEINT": return true;
        case "MINUTE_MICROSECOND": return true;
        case "MINUTE_SECOND": return true;
        case "MOD": return true;
        case "MODIFIES": return true;
        case "NATURAL": return true;
        case "NOT": return true;
        case "NO_WRITE_TO_BINLOG": return true;
        case "NULL": return true;
        case "NUMERIC": return true;
        case "OFFSET": return true;
        case "ON": return true;
        case "OPTIMIZE": return true;
        case "OPTION": return true;
        case "OPTIONALLY": return true;
        case "OR": return true;
        case "ORDER": return true;
        case "OUT": return true;
        case "OUTER": return true;
        case "OUTFILE": return true;
        case "OVER": return true;
        case "PAGE_CHECKSUM": return true;
        case "PARSE_VCOL_EXPR": return true;
        case "PARTITION": return true;
        case "POSITION": return true;
        case "PRECISION": return true;
        case "PRIMARY": return true;
        case "PROCEDURE": return true;
        case "PURGE": return true;
        case "RANGE": return true;
        case "READ": return true;
        case "READS": return true;
        case "READ_WRITE": return true;
        case "REAL": return true;
        case "RECURSIVE": return true;
        case "REF_SYSTEM_ID": return true;
        case "REFERENCES": return true;
        case "REGEXP": return true;
        case "RELEASE": return true;
        case "RENAME": return true;
        case "REPEAT": return true;
        case "REPLACE": return true;
        case "REQUIRE": return true;
        case "RESIGNAL": return true;
        case "RESTRICT": return true;
        case "RETURN": return true;
        case "RETURNING": return true;
        case "REVOKE": return true;
        case "RIGHT": return true;
        case "RLIKE": return true;
        case "ROWS": return true;
        case "SCHEMA": return true;
        case "SCHEMAS": return true;
        case "SECOND_MICROSECOND": return true;
        case "SELECT": return true;
        case "SENSITIVE": return true;
        case "SEPARATOR": return true;
        case "SET": return true;
        case "SHOW": return true;
        case "SIGNAL": return true;
        case "SLOW": return true;
        case "SMALLINT": return true;
        case "SPATIAL": return true;
        case "SPECIFIC": return true;
        case "SQL": return true;
        case "SQLEXCEPTION": return true;
        case "SQLSTATE": return true;
        case "SQLWARNING": return true;
        case "SQL_BIG_RESULT": return true;
        case "SQL_CALC_FOUND_ROWS": return true;
        case "SQL_SMALL_RESULT": return true;
        case "SSL": return true;
        case "STARTING": return true;
        case "STATS_AUTO_RECALC": return true;
        case "STATS_PERSISTENT": return true;
        case "STATS_SAMPLE_PAGES": return true;
        case "STRAIGHT_JOIN": return true;
        case "TABLE": return true;
        case "TERMINATED": return true;
        case "THEN": return true;
        case "TINYBLOB": return true;
        case "TINYINT": return true;
        case "TINYTEXT": return true;
        case "TO": return true;
        case "TRAILING": return true;
        case "TRIGGER": return true;
        case "TRUE": return true;
        case "UNDO": return true;
        case "UNION": return true;
        case "UNIQUE": return true;
        case "UNLOCK": return true;
        case "UNSIGNED": return true;
        case "UPDATE": return true;
        case "USAGE": return true;
        case "USE": return true;
        case "USING": return true;
        case "UTC_DATE": return true;
        case "UTC_TIME": return true;
        case "UTC_TIMESTAMP": return true;
        case "VALUES": return true;
        case "VARBINARY": return true;
        case "VARCHAR": return true;
        case "VARCHARACTER": return true;
        case "VARYING": return true;
        case "WHEN": return true;
        case "WHERE": return true;
        case "WHILE": return true;
        case "WINDOW": return true;
        case "WITH": return true;
        case "WRITE": return true;
        case "XOR": return true;
        case "YEAR_MONTH": return true;
        case "ZEROFILL": return true;
        //Oracle
        case "ACTION": return true;
        case "BIT": return true;
        case "DATE": return true;
        case "ENUM": return true;
        case "NO": return true;
        case "TEXT": return true;
        case "TIME": return true;
        case "TIMESTAMP": return true;
        case "BODY": return true;
        case "ELSIF": return true;
        case "GOTO": return true;
        case "HISTORY": return true;
        case "MINUS": return true;
        case "OTHERS": return true;
        case "PACKAGE": return true;
        case "PERIOD": return true;
        case "RAISE": return true;
        case "ROWNUM": return true;
        case "ROWTYPE": return true;
        case "SYSDATE": return true;
        case "SYSTEM": return true;
        case "SYSTEM_TIME": return true;
        case "VERSIONING": return true;
        case "WITHOUT": return true;
      }

      // Only exact whole-name matches count, so a name that merely contains a keyword, such as
      // "select_data", passes.
      return false;
    }
    #endregion
  }
}
