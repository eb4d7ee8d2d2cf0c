/*
 * Gathers the settings for a new local database (a database name, a new user name and an optional
 * password) and runs the creation through CreateDatabaseHelper. OnInitialize must run first,
 * because it creates both DTOs that the other members dereference. It also subscribes to their
 * PropertyChanged, so IsCreateAllowed is re-raised on any edit. RunTool checks IsCreateAllowed and
 * control validation before CreateDatabase awaits the helper with busy state on. On success a
 * WelcomeProfileReadyMessage carrying DataSvc.CurrentDatabaseProfile is sent through
 * ChangeUiThread; on failure the error result is handled there as well.
 */
using prironor.DataAccess.Helpers;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using System;

namespace prironor.Client.Common.ViewModels.Frame
{
    /// <summary>
    /// Used to drive the WelcomeCreatePage main window. Inherits from MtViewModelBase,
    /// which contains almost everything the view model needs to support the user
    /// control. Added is the OnInitialize method which is required during
    /// construction. Any code needed to support form and validation changes would
    /// be added as well.
    /// </summary>
    public class WelcomeCreateViewModel : MtViewModelBase
    {
        #region Private Fields
        /// <summary>
        /// Passed unchanged to CreateDatabaseHelper.
        /// </summary>
        private readonly Action<int, string> _updateProgressBarAction;
        private readonly IDirectoryService _directorySvc;
        private CreateDatabaseDto _createDatabaseSettings;
        /// <summary>
        /// Starts true, so a matching password is required until the user turns this off.
        /// </summary>
        private bool _isUsePassword = true;
        #endregion

        #region Constructors
        public WelcomeCreateViewModel(VmServicePkg svcPkg, IDirectoryService directoryService, Action<int, string> updateProgressBarAction) : base(svcPkg)
        {
            _directorySvc = directoryService;
            _updateProgressBarAction = updateProgressBarAction;
        }
        #endregion

        #region Public properties
        public CreateDatabaseDto CreateDatabaseSettings
        {
            get => _createDatabaseSettings;
            set => SetValue(ref _createDatabaseSettings, value);
        }

        /// <summary>
        /// True only when a database name and a user name are set and, while IsUsePassword is on,
        /// PasswordData holds a matched password. The password fields of CreateDatabaseSettings are
        /// not checked here.
        /// </summary>
        public bool IsCreateAllowed =>
            !string.IsNullOrEmpty(CreateDatabaseSettings.DatabaseName) &&
            !string.IsNullOrEmpty(CreateDatabaseSettings.NewUserName) &&
            ((IsUsePassword && PasswordData.IsPasswordHasValueAndMatched) || !IsUsePassword);

        /// <summary>
        /// Turning passwords on sets both password fields to null and marks the settings clean.
        /// Turning them off sets both fields to empty strings, re-runs the parent control's
        /// validation and marks the settings dirty.
        /// </summary>
        public bool IsUsePassword
        {
            get => _isUsePassword;
            set
            {
                SetValue(ref _isUsePassword, value);
                if (value)
                {
                    CreateDatabaseSettings.Password = null;
                    CreateDatabaseSettings.ConfirmPassword = null;
                    CreateDatabaseSettings.SetClean();
                }
                else
                {
                    CreateDatabaseSettings.Password = string.Empty;
                    CreateDatabaseSettings.ConfirmPassword = string.Empty;
                    ParentControl.ValidateChildren();
                    CreateDatabaseSettings.SetDirty();
                }
            }
        }

        public PasswordDto PasswordData { get; private set; }
        #endregion

        protected override IResult OnInitialize(object[] args)
        {
            // Created here, so IsCreateAllowed, IsUsePassword and ResetTool cannot be used before
            // OnInitialize has run.
            CreateDatabaseSettings = new CreateDatabaseDto();
            CreateDatabaseSettings.PropertyChanged += (b, e) => RaisePropertyChanged(nameof(IsCreateAllowed));

            PasswordData = new PasswordDto();
            PasswordData.PropertyChanged += (b, e) => RaisePropertyChanged(nameof(IsCreateAllowed));

            return new Ok();
        }

        /// <summary>
        /// Clears the entered names and both password pairs; IsUsePassword keeps its current value.
        /// </summary>
        public void ResetTool()
        {
           CreateDatabaseSettings.DatabaseName = null;
           CreateDatabaseSettings.NewUserName = null;
           CreateDatabaseSettings.Password = null;
           CreateDatabaseSettings.ConfirmPassword = null;
            PasswordData.Password = null;
            PasswordData.ConfirmPassword = null;
            RaisePropertyChanged(nameof(IsCreateAllowed));
        }

        public void RunTool()
        {
            if (!IsCreateAllowed) return;
            if (!ParentControl.ValidateChildren()) return;
            CreateDatabase();
        }

        /// <summary>
        /// The finally block clears busy state before the result is examined, so busy state is off
        /// even when the helper throws.
        /// </summary>
        private async void CreateDatabase()
        {
            if (!IsCreateAllowed) return;

            var helper = new CreateDatabaseHelper(DataSvc, _directorySvc, CreateDatabaseSettings,
                PasswordData, _updateProgressBarAction);

            SetBusyOn();
            IResult result;
            try
            {
                result = await helper.CreateDatabase(IsUsePassword);
            }
            finally
            {
                SetBusyOff();
            }
            
            if (result.IsError)
            {
                ParentControl.ChangeUiThread(() => ExceptionSvc.HandleErrorResult(result));
            }
            else
            {
                var msg = new WelcomeProfileReadyMessage(WelcomeActionEnum.LocalDatabase, DataSvc.CurrentDatabaseProfile);
                ParentControl.ChangeUiThread(() => Messenger.Default.Send(msg));
            }
        }
    }
}
