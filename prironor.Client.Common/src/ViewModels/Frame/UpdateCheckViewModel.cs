/*
 * Checks for an internet connection, fetches details of the newest available version, and sets
 * heading texts that say whether an update exists. DownloadInstaller asks for a folder, remembered
 * in a preference, removes any earlier copy of the installer and starts an asynchronous download.
 * The completion handler clears busy, reports a cancel or an error, and otherwise asks whether to
 * install now. Installing starts the downloaded file and then asks the application to exit.
 * _setupDownloadFilePath carries the target path from the download step to the handler and the
 * installer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.DTOs.General;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class UpdateCheckViewModel : MtViewModelBase
    {
        private readonly IUpdateCheckService _updateCheckSvc;
        private readonly IDirectoryService _directorySvc;
        /// <summary>
        /// Set by DownloadInstaller and read later by the completion handler and InstallUpdate.
        /// </summary>
        private string _setupDownloadFilePath;
        private string _headingText;
        private string _headingSubText;

        public UpdateCheckViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc, IUpdateCheckService updateCheckSvc) : base(svcPkg)
        {
            _directorySvc = directorySvc;
            _updateCheckSvc = updateCheckSvc;
        }

        public AvailableProgramVersionDto AvailableVersionDto { get; set; }

        public string HeadingText
        {
            get => _headingText;
            set => SetValue(ref _headingText, value);
        }

        public string HeadingSubText
        {
            get => _headingSubText;
            set => SetValue(ref _headingSubText, value);
        }

        public string CurrentVersion { get; private set; }

        protected override IResult OnInitialize(object[] args)
        {
            // Without a connection it returns a Cancel result with empty text before any version
            // lookup.
            if (!InternetHelper.IsInternetConnectionAvailable(true)) 
                return new Cancel("");

            AvailableVersionDto = _updateCheckSvc.GetAvailableVersionDto(true);
            CurrentVersion = ApplicationService.ApplicationVersion.VersionString;

            // Both headings are chosen by the same IsUpdateAvailable flag, so they always agree.
            HeadingText = AvailableVersionDto.IsUpdateAvailable ?
                "A newer version is available!" :
                "You are running the current version.";

            HeadingSubText = AvailableVersionDto.IsUpdateAvailable ?
                "The latest version is described below." :
                "No updates are available at this time.";

            return new Ok();
        }

        public void OpenHistoryPage()
        {
            // Opens the ChangeLog address through the process helper.
            using (var p = ProcessHelper.CreateUriOpenProcess(AvailableVersionDto.ChangeLog))
            {
                p.Start();
            }
        }

        public void DownloadInstaller()
        {
            // get the directory location to download
            var uri = new Uri(AvailableVersionDto.InstallExe1, UriKind.Absolute);
            // The Uri is built before the prompt, so a relative InstallExe1 throws before the user
            // is asked. Cancelling the folder dialog gives an empty path and ends here.
            string downloadDir = GetDownloadDir();
            if (string.IsNullOrEmpty(downloadDir))
                return;

            // construct the setup download path
            string fileName = Path.GetFileName(AvailableVersionDto.InstallExe1);
            // The name is the last segment of InstallExe1, so ".../setup.exe" becomes
            // "<folder>\setup.exe".
            _setupDownloadFilePath = Path.Combine(downloadDir, fileName);

            // delete the target, if already exists
            if (File.Exists(_setupDownloadFilePath))
            {
                // A locked file is reported instead of deleted, and a failed delete gives the same
                // warning.
                if (FileHelper.GetIsFileLocked(_setupDownloadFilePath))
                {
                    Messenger.Default.Send(new NotificationWarningMessage(
                        "Unable to download -- be sure another copy is not already being downloaded."));
                    return;
                }
                try
                {
                    File.Delete(_setupDownloadFilePath);
                }
                catch (Exception)
                {
                    Messenger.Default.Send(new NotificationWarningMessage(
                        "Unable to download -- be sure another copy is not already being downloaded."));
                    return;
                }
            }

            // Busy is turned off in WebClient_DownloadFileCompleted, not here.
            SetBusyOn(false);
            using (var wc = new WebClient())
            {
                // Removing the handler before adding it keeps it from being attached twice.
                wc.DownloadFileCompleted -= WebClient_DownloadFileCompleted;
                wc.DownloadFileCompleted += WebClient_DownloadFileCompleted;
                // DownloadFileAsync returns at once, and the completion event is raised when the
                // transfer ends.
                wc.DownloadFileAsync(uri, _setupDownloadFilePath);
            }
        }

        private string GetDownloadDir()
        {
            // The last chosen folder is offered first, and an empty preference falls back to the
            // application's documents folder.
            var pref = DataSvc.GetPreference(Preference.LastUpdateDownloadPath);
            string path = pref.PreferenceValue;
            if (string.IsNullOrEmpty(path))
                path = ApplicationService.MyDocumentsAppDirectory;

            var downloadDir = _directorySvc.BrowseForFolder(
                "The installation setup file will be saved to the selected folder.",
                path, true);
            // Only a non-empty choice is saved as the next starting folder.
            if (!string.IsNullOrEmpty(downloadDir))
            {
                pref.PreferenceValue = downloadDir;
                DataSvc.SetPreference(pref);
            }

            return downloadDir;
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            SetBusyOff();

            // A cancelled download is checked before errors and reports a plain notice.
            if (e.Cancelled)
            {
                Messenger.Default.Send(new NotificationOkMessage("Download cancelled."));
                return;
            }
            if (e.Error != null)
            {
                ExceptionSvc.HandleException(e.Error);
                return;
            }

            Log.Info($"Downloaded {_setupDownloadFilePath} upgrade to {AvailableVersionDto.VersionDisplay}");
            // The installer runs only if the user confirms; otherwise the downloaded file is left
            // in place.
            if (InputSvc.DownloadCompleteInstallNow(_setupDownloadFilePath))
                InstallUpdate();
        }

        private void InstallUpdate()
        {
            Log.Info("Installing update.");
            // Shell execution starts the downloaded file the way the shell opens it.
            var process = new Process { StartInfo = { FileName = _setupDownloadFilePath, UseShellExecute = true } };
            process.Start();
            // The exit request is sent right after the installer starts, without waiting for it.
            Messenger.Default.Send(new ForceApplicationExitMessage());
        }
    }
}
