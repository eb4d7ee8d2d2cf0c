/*
 * Backs the server utility window. It loads the server's INI settings and reports whether the
 * server and its Windows service are running. It also lets the user pick folders, save settings,
 * start or stop the server, and install or remove the service. All settings sit in one
 * ServerSettingsDto, whose dirty flag and property changes decide which actions are enabled. The
 * server service writes progress into the same status log through the callback registered in the
 * constructor. OnInitialize must load settings before refreshing status, because the refresh reads
 * those settings and may rewrite them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Server;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Drawing;
using prironor.Enum;
using prironor.Shared.Helpers;

namespace prironor.ServerUtility.ViewModels
{
    public class ServerUtilityViewModel : MtViewModelBase
    {
        private readonly IDirectoryService _directorySvc;
        private readonly IServerService _serverSvc;

        //constructor
        public ServerUtilityViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc, IServerService serverSvc) : base(svcPkg)
        {
            _directorySvc = directorySvc;
            _serverSvc = serverSvc;
            // Registering this before any service call lets the server service append its own
            // messages to StatusDisplayLog.
            _serverSvc.SetLogCallbackAction(AddToStatusLog);
        }

        private string _statusDisplayLog;
        public string StatusDisplayLog { get => _statusDisplayLog; set => SetValue(ref _statusDisplayLog, value); }

        private ServerStatusDto _serverStatus;
        public ServerStatusDto ServerStatus { get => _serverStatus; set => SetValue(ref _serverStatus, value); }

        private ServerSettingsDto _serverDto;
        public ServerSettingsDto ServerDto { get => _serverDto; set => SetValue(ref _serverDto, value); }

        public Image BrowseIcon => Images.ButtonFolderBrowse24;

        /// <summary>
        /// Each read runs validation on the parent control's child controls, so the result reflects
        /// the current field values.
        /// </summary>
        public bool IsSaveSettingsAllowed => ParentControl.ValidateChildren();
        public bool IsAddServiceAllowed => ServerDto.IsAddServiceEnabled;
        public bool IsRemoveServiceAllowed => ServerDto.IsServiceExists;

        protected override IResult OnInitialize(object[] args)
        {
            GetServerSettings();
            RefreshStatus();
            // Marks the loaded settings clean, so loading them, including any rewrite done in
            // RefreshStatus, does not count as an unsaved edit.
            ServerDto.SetClean();
            // The three Is...Allowed properties are computed, so any edit to the settings
            // re-raises them to refresh whatever is bound to them.
            ServerDto.PropertyChanged += (sender, e) =>
            {
                RaisePropertyChanged(() => IsSaveSettingsAllowed);
                RaisePropertyChanged(() => IsAddServiceAllowed);
                RaisePropertyChanged(() => IsRemoveServiceAllowed);
            };

            return new Ok();
        }

        public void BrowseForFolder(string type)
        {
            // Only the keys db, server and temp open a folder dialog; any other value does
            // nothing.
            switch (type)
            {
                case "db": BrowseForRootDatabaseDir(); break;
                case "server": BrowseForRootServerDir(); break;
                case "temp": BrowseForTempDir(); break;
                default: return;
            }
        }

        public void SaveSettings()
        {
            if (ServerDto.IsDirty && IsSaveSettingsAllowed)
            {
                // While adding a service is still possible, saving is refused and the user is told
                // to create the service with Add first.
                if (IsAddServiceAllowed)
                {
                    Messenger.Default.Send(new NotificationOkMessage("A service name has been added. Please click Add to create the Windows service first."));
                    return;
                }

                _serverSvc.SaveIniSettings(ServerDto);
                ServerDto.SetClean();
            }
        }

        public void StartServer()
        {
            // Non-administrators are stopped only when an installed service exists; with no
            // service, the start request goes ahead.
            if (!ApplicationService.IsWindowsAdministratorUser() && ServerDto.IsServiceExists)
            {
                AddToStatusLog("To start a Windows service here, you must start this utility as a windows administrator.\nThe service can also be started via the Windows control panel, Services applet.");
                return;
            }

            try
            {
                // SetBusyOn sits inside the try, so the finally pairs it with SetBusyOff even when
                // the call throws.
                SetBusyOn();
                _serverSvc.StartServer();
            }
            catch (Exception ex) { ExceptionSvc.HandleException(ex); return; }
            finally { SetBusyOff(); }
        }

        public void StopServer()
        {
            // This check asks whether the named service is running, so a non-administrator is not
            // blocked when no such service is running.
            if (!ApplicationService.IsWindowsAdministratorUser() && _serverSvc.GetIsServiceRunning(ServerDto.WindowsServiceName))
            {
                AddToStatusLog("To stop a Windows service here, you must start this utility as a windows administrator.\nThe service can also be stopped via the Windows control panel, Services applet.");
                return;
            }

            try
            {
                SetBusyOn();
                _serverSvc.StopServer();
            }
            catch (Exception ex) { ExceptionSvc.HandleException(ex); return; }
            finally { SetBusyOff(); }
        }

        public void AddService()
        {
            if (!IsAddServiceAllowed) return;
            if (!PromptElevatedRightsExpected("Adding a windows service")) return;

            try
            {
                SetBusyOn();
                // Settings are updated, saved and marked clean only when installation reports
                // success, so a failed install leaves the saved settings as they were.
                if (_serverSvc.InstallService(ServerDto))
                {
                    ServerDto.IsServiceExists = true;
                    _serverSvc.SaveIniSettings(ServerDto);
                    ServerDto.SetClean();
                }
            }
            catch (Exception ex) { ExceptionSvc.HandleException(ex); return; }
            finally { SetBusyOff(); }
        }

        public void RemoveService()
        {
            if (!IsRemoveServiceAllowed) return;

            string serviceName = ServerDto.WindowsServiceName;
            // The running check comes before the elevation prompt, so the user is not asked for
            // rights for a removal that would be refused.
            if (_serverSvc.GetIsServiceRunning(serviceName))
            {
                AddToStatusLog($"The \"{serviceName}\" service is currently running.\nPlease stop the service before attempting to remove it.");
                return;
            }

            if (!PromptElevatedRightsExpected("Removing a windows service")) return;

            try
            {
                SetBusyOn();
                // On success, the service name is cleared and saved, so a later refresh does not
                // report a removed service.
                if (_serverSvc.RemoveService(AddToStatusLog, serviceName))
                {
                    ServerDto.IsServiceExists = false;
                    ServerDto.WindowsServiceName = null;
                    _serverSvc.SaveIniSettings(ServerDto);
                    ServerDto.SetClean();
                }
            }
            catch (Exception ex) { ExceptionSvc.HandleException(ex); return; }
            finally { SetBusyOff(); }
        }

        public void AddToStatusLog(string text)
        {
            // The log is rebuilt from its current text plus the new line. A null log starts empty.
            // A log of "Started" plus newline, given "Stopped", becomes "Started", newline,
            // "Stopped", newline.
            StringBuilder sb = new StringBuilder(StatusDisplayLog);
            sb.AppendLine(text);
            StatusDisplayLog = sb.ToString();
            // DoEvents lets the window repaint the new text while a long service call keeps the UI
            // thread busy.
            Application.DoEvents();
        }

        public void CreateAndSendSystemInfoFile()
        {
            // Opens the system information dialog in stand-alone mode with no second parameter,
            // owned by this window.
            ViewDataSystemInfoDto vdDto = new ViewDataSystemInfoDto(InfoRequestSource.StandAlone, null);
            ViewSvc.OpenDialogWithParm("SystemInfoView", vdDto, ParentForm);
        }

        public void RefreshStatus()
        {
            // The refresh starts from an empty log and a new status object, so a failed query
            // leaves a default status rather than the previous one.
            StatusDisplayLog = "";
            ServerStatus = new ServerStatusDto();

            try
            {
                using (new CursorWait())
                {
                    IResult rslt = _serverSvc.GetServiceStatus();
                    if (rslt.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(rslt);
                    }
                    else
                    {
                        // A missing or differently typed return value falls back to a new status
                        // object instead of null.
                        ServerStatus = rslt.OkReturnValue as ServerStatusDto ?? new ServerStatusDto();
                    }
                }
            }
            catch (Exception ex)
            { ExceptionSvc.HandleException(ex); }

            StringBuilder sb = new StringBuilder();

            // A saved service name with no installed service is dropped and saved at once, and a
            // note in the log explains why.
            if (!string.IsNullOrEmpty(ServerDto.WindowsServiceName) && !ServerDto.IsServiceExists)
            {
                sb.AppendLine();
                sb.AppendLine($"NOTE: The Windows Service name was set to {ServerDto.WindowsServiceName} but no service by that name is installed. This setting was removed.");
                sb.AppendLine();

                ServerDto.WindowsServiceName = null;
                _serverSvc.SaveIniSettings(ServerDto);
                ServerDto.SetClean();
            }

            sb.AppendLine(ServerStatus.IsRunningText);

            if (ServerStatus.IsServerRunning)
            {
                // The service line appears only when the server is running and the configured
                // service is installed.
                if (!string.IsNullOrEmpty(ServerDto?.WindowsServiceName) && ServerDto.IsServiceExists)
                {
                    sb.AppendLine($"(via Windows Service: {ServerDto.WindowsServiceName})");
                }

                sb.AppendLine();
                sb.AppendLine(ServerStatus.VersionText);
                sb.AppendLine(ServerStatus.UptimeText);
            }

            AddToStatusLog(sb.ToString());
        }

        private void GetServerSettings()
        {
            try
            {
                using (new CursorWait())
                {
                    ServerDto = _serverSvc.GetIniSettings();
                    // Outside initialization only the settings are reloaded; the service existence
                    // check runs only during initialization.
                    if (IsInitializing == false) return;

                    ServerDto.IsServiceExists = false;
                    string serviceName = ServerDto.WindowsServiceName;

                    // An empty name, or a name with no installed service, leaves IsServiceExists
                    // false.
                    if (!string.IsNullOrEmpty(serviceName))
                    {
                        if (_serverSvc.GetServiceExists(serviceName))
                        {
                            ServerDto.IsServiceExists = true;
                            return;
                        }
                    }
                    ServerDto.IsServiceExists = false;
                }
            }
            catch (Exception ex)
            { ExceptionSvc.HandleException(ex); }
        }

        private void BrowseForRootDatabaseDir()
        {
            string desc = "Choose the top-level database folder. This folder contains subfolders for each database, one of" +
                " which will be the 'mysql' database folder.";

            string folderToUse = ServerDto.DataDatabaseDirectory;
            string folderChoice = _directorySvc.BrowseForFolder(desc, folderToUse, false);

            // A null or empty choice, as from a cancelled dialog, keeps the current folder.
            if (!string.IsNullOrEmpty(folderChoice))
            {
                ServerDto.DataDatabaseDirectory = folderChoice;
            }
        }

        private void BrowseForRootServerDir()
        {
            string desc = "Choose the server folder. This folder should contain a subfolder called 'bin', which will" +
                " contain the executable file for the server engine.";

            string folderToUse = ServerDto.BaseServerDirectory;
            string folderChoice = _directorySvc.BrowseForFolder(desc, folderToUse, false);

            if (!string.IsNullOrEmpty(folderChoice))
            {
                ServerDto.BaseServerDirectory = folderChoice;
            }
        }

        private void BrowseForTempDir()
        {
            string desc = "Choose the foder used by the database engine for temporary files. You must have privileges" +
                " to write to this folder.";

            string folderToUse = ServerDto.TempFilesDirectory;
            string folderChoice = _directorySvc.BrowseForFolder(desc, folderToUse, true);

            if (!string.IsNullOrEmpty(folderChoice))
            {
                ServerDto.TempFilesDirectory = folderChoice;
            }
        }

        private bool PromptElevatedRightsExpected(string activity)
        {
            // Administrators skip the prompt. Others get the elevated-rights prompt, and its
            // answer decides whether the action continues.
            if (ApplicationService.IsWindowsAdministratorUser()) return true;
            return InputSvc.ElevatedRightsRequired(activity);
        }
    }
}
