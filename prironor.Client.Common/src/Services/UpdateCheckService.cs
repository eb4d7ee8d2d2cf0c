/*
 * Decides whether to look for a program update and what kind of update to offer.
 * IsUpdateCheckNeeded reads the check-interval and last-check preferences and stamps today's date
 * when a check is due. IsUpdateAvailable fetches a version XML at most once per instance, compares
 * it with the running version, and sorts the result into ignored, patch, full install or none by a
 * notify preference and the database version. The fetched DTO is cached in _availableVersionDto
 * and shared with GetAvailableVersionDto and GetAutoInstallJsonFile, which writes download details
 * to a temporary JSON file.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Net;
using prironor.Upgrade;

namespace prironor.Client.Common.Services
{
  [Export(typeof(IUpdateCheckService))]
  public class UpdateCheckService : MtServiceBase, IUpdateCheckService
  {
    [ImportingConstructor]
    public UpdateCheckService(IDataService dataSvc)
    {
      DataSvc = dataSvc;
    }

    private IDataService DataSvc { get; }

    /// <summary>
    /// Determines if it is necessary to check for a program update.
    /// </summary>
    /// <returns></returns>
    public bool IsUpdateCheckNeeded()
    {
      var daysBetweenCheckPref = DataSvc.GetPreference(Preference.AutoComputerCheckDays);

      // An interval that does not parse is reset to 7 days and saved, and no check is made on this
      // call.
      if (!int.TryParse(daysBetweenCheckPref.PreferenceValue, out var daysBetweenCheck))
      {
        daysBetweenCheckPref.PreferenceValue = Convert.ToString(7);
        DataSvc.SetPreference(daysBetweenCheckPref);
        return false;
      }

      // An interval of 0 turns update checks off.
      if (daysBetweenCheck == 0)
      {
        Log.Info($"Program update check is disabled.");
        return false;
      }

      // Kept in a field so SetLastCheckToday can write today's date back to this preference.
      _lastCheckPref = DataSvc.GetPreference(Preference.AutoComputerLastChecked);

      if (!DateTime.TryParse(_lastCheckPref.PreferenceValue, out var lastCheckDate))
      {
        // A missing or unreadable date is treated as exactly one interval ago, which makes the
        // check due today.
        lastCheckDate = DateTime.Today.AddDays(-daysBetweenCheck);
      }

      var checkUpdate = false;

      // An interval of 1 checks on every call, whatever the stored date.
      if (daysBetweenCheck == 1)
      {
        Log.Info($"Checking for program updates.");
        checkUpdate = true;
      }
      else if (lastCheckDate.AddDays(daysBetweenCheck) <= DateTime.Today)
      {
        // For example, with an interval of 3 and a last check on the 10th, checks are due from the
        // 13th.
        Log.Info($"Checking for program updates. At least {daysBetweenCheck} day(s) have passed since the last check.");
        checkUpdate = true;
      }

      // The date is stamped only when a check is due.
      if (checkUpdate)
      {
        SetLastCheckToday();
      }
      return checkUpdate;
    }

    /// <summary>
    ///   Checks for program updates and returns an enum indicating the result.
    /// </summary>
    /// <returns></returns>
    public UpdateTypeEnum IsUpdateAvailable()
    {
      GetWebAvailableVersionData();

      // When nothing was fetched, GetWebAvailableVersionData never sets this flag.
      if (_availableVersionDto.IsUpdateAvailable)
      {
        var notifyUpdatePref = DataSvc.GetPreference(Preference.AutoComputerNotifyUpdate);

        if (!notifyUpdatePref.BoolValueDisplay)
        {
          return UpdateTypeEnum.AvailableIsIgnored;
        }

        // A patch or full install is offered only when the required database version matches the
        // available one; otherwise the result is NoUpdateAvailable.
        if (IsDatabaseUpToDate())
        {
          return GetFullOrPatchUpgrade();
        }

        // Meaning we have an older database and needed to run Backup & Upgrade command or a full program install.
        // Not possible when database is not up to date.
      }

      return UpdateTypeEnum.NoUpdateAvailable;
    }

    /// <summary>
    /// Passing true clears the cache so the version file is downloaded again; IsUpdateAvailable is
    /// called here only to fill the cache.
    /// </summary>
    public AvailableProgramVersionDto GetAvailableVersionDto(bool forceNewCheck)
    {
      if (forceNewCheck)
      {
        _availableVersionDto = null;
      }

      if (_availableVersionDto == null)
      {
        IsUpdateAvailable();
      }

      return _availableVersionDto;
    }

    /// <summary>
    /// Any type other than FullInstall takes the patch file. The download folder falls back to the
    /// temp path when the preference names a folder that does not exist. Null values are left out
    /// of the JSON, and the caller receives the temp file's path.
    /// </summary>
    public string GetAutoInstallJsonFile(UpdateTypeEnum updType)
    {
      var dto = GetAvailableVersionDto(false);

      var webFile = updType == UpdateTypeEnum.FullInstall
        ? dto.FullInstall
        : dto.PatchInstall;

      var addNameToFile = new AutoInstallDto { WebFile = webFile };

      var mainProgramName = ApplicationService.IsProfessionalVersion
        ? ApplicationService.ProfessionalVersionExeName
        : ApplicationService.StandardVersionExeName;

      addNameToFile.MainProgram = Path.Combine(Directory.GetCurrentDirectory(), mainProgramName);

      var dir = DataSvc.GetPreference(Preference.DirectoryDownload).PreferenceValue;

      if (!Directory.Exists(dir))
      {
        dir = Path.GetTempPath();
      }

      addNameToFile.DownloadDir = dir;

      var jsonString = JsonConvert.SerializeObject(addNameToFile, Formatting.Indented,
        new JsonSerializerSettings
        {
          NullValueHandling = NullValueHandling.Ignore
        });

      var fileName = FileHelper.GetTempFileName("json");
      File.WriteAllText(fileName, jsonString);
      return fileName;
    }


    #region Private Methods

    private void SetLastCheckToday()
    {
      // Only IsUpdateCheckNeeded loads this preference, so without that call nothing is written.
      if (_lastCheckPref == null)
      {
        return;
      }

      _lastCheckPref.PreferenceValue = DateTime.Today.ToSqlDateString();

      DataSvc.SetPreference(_lastCheckPref);
    }

    private string GetVersionFileSource()
    {
      return ApplicationService.IsProfessionalVersion ? ProVersionFile : StdVersionFile;
    }

    private void GetWebAvailableVersionData()
    {
      if (_availableVersionDto != null)
      {
        //don't hit server again, one hit is all we need per system under test
        return;
      }

      // The fresh DTO is cached before the connection test, so a run with no internet also counts
      // as checked until GetAvailableVersionDto(true) clears it.
      _availableVersionDto = new AvailableProgramVersionDto();

      // check for internet
      if (!InternetHelper.IsInternetConnectionAvailable(false))
      {
        return;
      }

      // to check for update, connect to remote file
      // read the file's version data & compare to this version

      var includeBuildPref = DataSvc.GetPreference(Preference.AutoComputerIncludeBuild);
      var includeBuild = includeBuildPref.BoolValueDisplay;

      try
      {
        using (var webClient = new WebClient())
        {
          var retrieveFileSource = GetVersionFileSource();

          var downloadedBytes = webClient.DownloadData(new Uri(retrieveFileSource, UriKind.Absolute));
          if (downloadedBytes != null && downloadedBytes.Length > 0)
          {
            var stream = new MemoryStream(downloadedBytes);

            _availableVersionDto = DataSvc.SerializeFromXmlStream<AvailableProgramVersionDto>(stream);
          }
        }
      }
      catch (Exception ex)
      {
        // A failed download or parse is only logged; the check below treats a Major of 0 as
        // nothing retrieved.
        Log.Error("Unable to retrieve available version information. " + ex.Message);
      }

      if (_availableVersionDto.Major == 0)
      {
        return; // leave early - nothing retrieved means there is no need for an update
      }

      var currentVersion = ApplicationService.ApplicationVersion;

      var applicationVersionString =
        GetVersionAsComparableLong(
          currentVersion.MajorVersion,
          currentVersion.MinorVersion,
          currentVersion.PatchVersion,
          currentVersion.BuildVersion);

      // With the build preference off, the available build counts as 0 while the current build
      // still counts. For example, the current 2.1.3 build 45 gives 002001003045 against
      // 002001003000, so no update is found.
      var buildToCompare = 0;

      if (includeBuild)
      {
        buildToCompare = _availableVersionDto.Build;
      }

      var availableVersionString =
        GetVersionAsComparableLong(
          _availableVersionDto.Major,
          _availableVersionDto.Minor,
          _availableVersionDto.Patch,
          buildToCompare);

      _availableVersionDto.IsUpdateAvailable = applicationVersionString < availableVersionString;
    }

    private bool IsDatabaseUpToDate()
    {
      // Both versions are reduced to digits only and compared as strings; for example, "3.2"
      // becomes "32".
      var currentDbVersion = StringHelpers.StripToNumbersOnly(ApplicationService.RequiredDatabaseVersion.VersionStringShort);
      var availableDbVersion = StringHelpers.StripToNumbersOnly(_availableVersionDto.Database.ToString());

      return currentDbVersion == availableDbVersion;
    }

    private UpdateTypeEnum GetFullOrPatchUpgrade()
    {
      var currentVersion = ApplicationService.ApplicationVersion;

      // A matching major and minor means a patch; for example, 4.2 to 4.2 is a patch and 4.2 to
      // 4.3 is a full install.
      if (_availableVersionDto.Major == currentVersion.MajorVersion && _availableVersionDto.Minor == currentVersion.MinorVersion)
      {
        return UpdateTypeEnum.Patch;
      }

      return UpdateTypeEnum.FullInstall;
    }

    /// <summary>
    /// Each part is zero-padded to three digits and joined into one number, so numeric order
    /// follows version order while every part stays between 0 and 999. For example, 2, 10, 3, 45
    /// gives 002010003045; text that does not parse yields 0.
    /// </summary>
    private long GetVersionAsComparableLong(int major, int minor, int build, int patch)
    {
      var version =
        $"{major.ToString().PadLeft(3, '0')}" +
        $"{minor.ToString().PadLeft(3, '0')}" +
        $"{build.ToString().PadLeft(3, '0')}" +
        $"{patch.ToString().PadLeft(3, '0')}";

      return long.TryParse(version, out var value)
        ? value
        : 0;
    }
    /// <summary>
    /// GetVersionFileSource picks between these two version files by the professional-version flag.
    /// </summary>
    public const string ProVersionFile = "https://updates.example/release/UpdateCheck/version_pro.xml";
    public const string StdVersionFile = "https://updates.example/release/UpdateCheck/version_std.xml";

    /// <summary>
    /// Cleared only by GetAvailableVersionDto(true); otherwise the first fetch is reused for the
    /// life of the instance.
    /// </summary>
    private AvailableProgramVersionDto _availableVersionDto;
    private UserPreferenceDto _lastCheckPref;
    #endregion
  }
}
