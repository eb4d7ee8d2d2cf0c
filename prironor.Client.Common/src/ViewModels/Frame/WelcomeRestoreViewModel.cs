/*
 * Restores a database from a chosen .sql backup file under a new database name, using
 * RestoreDatabaseHelper. OnInitialize creates RestoreSettings and re-raises IsRestoreAllowed on
 * each of its changes, so it must run before the other members. BrowseForFile fills in the backup
 * file, and RunTool checks IsRestoreAllowed and control validation. RestoreDatabase then awaits
 * the helper with busy state on. On success a WelcomeProfileReadyMessage carrying
 * DataSvc.CurrentDatabaseProfile is sent through ChangeUiThread.
 */
using prironor.DataAccess.Helpers;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.Linq;

namespace prironor.Client.Common.ViewModels.Frame
{
    /// <summary>
    /// Used to drive the WelcomeRestorePage main window. Inherits from MtViewModelBase,
    /// which contains almost everything the view model needs to support the user
    /// control. Added is the OnInitialize method which is required during
    /// construction. Any code needed to support form and validation changes would
    /// be added as well.
    /// </summary>
    public class WelcomeRestoreViewModel : MtViewModelBase
    {
        #region Private Fields
        
        private readonly Action<int, string> _updateProgressBarAction;
        private readonly IDirectoryService _directorySvc;
        /// <summary>
        /// Passed unchanged to RestoreDatabaseHelper together with the directory service and the
        /// progress callback.
        /// </summary>
        private readonly IDatabaseVersionService _versionSvc;
        private RestoreDatabaseDto _restoreSettings;
        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the WelcomeRestoreViewModel class.
        /// </summary>
        public WelcomeRestoreViewModel(VmServicePkg svcPkg, IDirectoryService directoryService, 
            IDatabaseVersionService versionService, Action<int, string> updateProgressBarAction) : base(svcPkg)
        {
            _directorySvc = directoryService;
            _versionSvc = versionService;
            _updateProgressBarAction = updateProgressBarAction;
        }
        #endregion Constructors

        #region Public properties
        public RestoreDatabaseDto RestoreSettings
        {
            get => _restoreSettings;
            set => SetValue(ref _restoreSettings, value);
        }

        /// <summary>
        /// Needs a backup file and a new database name, and turns false once IsRestoreCompleted is
        /// set. The same restore therefore cannot run again until ResetTool clears that flag.
        /// </summary>
        public bool IsRestoreAllowed
        {
            get
            {
                if (string.IsNullOrEmpty(RestoreSettings.SelectedBackupFileName)) return false;
                if (string.IsNullOrEmpty(RestoreSettings.NewDatabaseName)) return false;
                if (RestoreSettings.IsRestoreCompleted) return false;
                return true;
            }
        }
        #endregion

        protected override IResult OnInitialize(object[] args)
        {
            RestoreSettings = new RestoreDatabaseDto();
            RestoreSettings.PropertyChanged += (b, e) => RaisePropertyChanged(nameof(IsRestoreAllowed));           
            return new Ok();
        }

        /// <summary>
        /// Clears the file, the name and the completion flag, then raises IsRestoreAllowed
        /// explicitly.
        /// </summary>
        public void ResetTool()
        {
            RestoreSettings.NewDatabaseName = null;
            RestoreSettings.SelectedBackupFileName = null;
            RestoreSettings.IsRestoreCompleted = false;
            RaisePropertyChanged(nameof(IsRestoreAllowed));
        }

        public void RunTool()
        {
            if (!IsRestoreAllowed) return;
            if (!ParentControl.ValidateChildren()) return;
            RestoreDatabase();
        }

        /// <summary>
        /// Opens the file dialog in the last restore directory, filtered to *.sql files. A null or
        /// empty result leaves the current selection unchanged.
        /// </summary>
        public void BrowseForFile()
        {
            var initialDirectory = _directorySvc.GetLastRestoreDirectory();
            var fileFilters = new List<FileFilterDto>
            {
                new FileFilterDto("Backup Files (*.sql)", "*.sql"),
            };
            var file = _directorySvc.BrowseForFileOpen("Choose Backup File", fileFilters, initialDirectory);
            if (string.IsNullOrEmpty(file)) return;
            RestoreSettings.SelectedBackupFileName = file;
        }

        /// <summary>
        /// Busy state is set before the helper is built. If the helper throws, ExceptionSvc handles
        /// the exception and the method ends, while the finally block still clears busy state. An
        /// error result is handled directly; only the success message goes through ChangeUiThread.
        /// </summary>
        private async void RestoreDatabase()
        {
            SetBusyOn();
            var helper = new RestoreDatabaseHelper(DataSvc, _directorySvc, _versionSvc, 
                RestoreSettings, _updateProgressBarAction);

            IResult result;
            try
            {
                result = await helper.RestoreDatabase(true);
            }
            catch (Exception e)
            {
                ExceptionSvc.HandleException(e);
                return;
            }
            finally
            {
                SetBusyOff();
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
            else
            {
                var msg = new WelcomeProfileReadyMessage(WelcomeActionEnum.LocalDatabase, DataSvc.CurrentDatabaseProfile);
                ParentControl.ChangeUiThread(() => Messenger.Default.Send(msg));
            }
        }
    }
}
