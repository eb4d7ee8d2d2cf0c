/*
 * Edits one folder-path preference, whose Preference id and display type come from the
 * PreferenceDto passed in. LoadData reads the stored value, fills an empty one with an application
 * default, and keeps a deep copy. The value changes through BrowseForFolder, which accepts only
 * folders that exist. Dirty changes on the UserPreferenceDto are forwarded as
 * PreferenceModifiedMessage tagged with the preference's display type. SaveChanges writes the
 * value and broadcasts PreferenceSavedMessage, and CancelChanges maps the copy back over the live
 * object.
 */
using System;
using AgileObjects.AgileMapper;
using prironor.Shared.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Mvvm.Messenging;
using prironor.Shared.Helpers;
using prironor.Shared.Results;
using prironor.Enum;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceFolderBrowserViewModel : MtViewModelBase
    {
        #region Fields

        private readonly PreferenceDto _preferenceSettings;
        
        /// <summary>
        /// Converted once from DisplayTypeId in the constructor; every dirty message from this
        /// editor carries it.
        /// </summary>
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;
        
        private readonly IDirectoryService _directorySvc;

        private UserPreferenceDto _userPreference;
        private UserPreferenceDto _originalUserPreference;

        #endregion

        #region Constructor

        public PreferenceFolderBrowserViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings,
            IDirectoryService directorySvc) : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            _directorySvc = directorySvc;
            _currentDisplayTypeEnum = _preferenceSettings.DisplayTypeId.GetEnumById<PreferenceDisplayType>();
        }

        #endregion

        #region Properties

        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set => SetValue(ref _userPreference, value);
        }

        #endregion

        #region Implementation

        protected override IResult OnInitialize(params object[] args)
        {
            var result = LoadData();
            if (result.IsError)
                return result;

            // UserPreference stays null when PreferenceId maps to the default Preference, because
            // LoadData then loads nothing.
            if (UserPreference != null)
            {
                UserPreference.OnIsDirtyChanged -= UserPreferenceOnOnIsDirtyChanged;
                UserPreference.OnIsDirtyChanged += UserPreferenceOnOnIsDirtyChanged;
            }

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                Preference prefEnum = _preferenceSettings.PreferenceId.GetEnumById<Preference>();
                if (prefEnum != default(Preference))
                {
                    UserPreference = DataSvc.GetPreference(prefEnum);

                    // An empty stored value is replaced with this preference's default. SetClean
                    // keeps that substitution from counting as an unsaved change.
                    if (string.IsNullOrEmpty(UserPreference.PreferenceValue))
                    {
                        UserPreference.PreferenceValue = GetApplicationDefaultValue(prefEnum);
                        UserPreference.SetClean();
                    }

                    // Snapshot for CancelChanges. SaveChanges refreshes it only when the save
                    // succeeds.
                    _originalUserPreference = Mapper.DeepClone(UserPreference);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

            return new Ok();
        }

        public bool SaveChanges()
        {
            IResult result = DataSvc.SetPreference(UserPreference);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }
            
            // The saved DTO is sent with its PreferenceId as the token, before the snapshot is
            // refreshed.
            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference), UserPreference.PreferenceId);
            _originalUserPreference = Mapper.DeepClone(UserPreference);
            SendDirtyMessage(false);

            return true;
        }

        public void CancelChanges()
        {
            // Copies the snapshot's values over the existing object instead of replacing it, so
            // the OnIsDirtyChanged subscription and anything bound to UserPreference stay
            // attached.
            Mapper.Map(_originalUserPreference).Over(UserPreference);
            SendDirtyMessage(false);
        }

        public void BrowseForFolder()
        {
            string currentValue = UserPreference.PreferenceValue;
            string newValue = _directorySvc.BrowseForFolder("Choose Folder", currentValue, true);

            // Directory.Exists is false for a null, empty or missing path, so a cancelled or
            // invalid choice leaves the value as it was.
            if (System.IO.Directory.Exists(newValue))
                UserPreference.PreferenceValue = newValue;
        }

        /// <summary>
        /// Example: BackupStorageDirectory gives DefaultBackupDirectory and NotSet gives an empty
        /// string. Every other preference, whether listed or not, gives MyDocumentsAppDirectory.
        /// </summary>
        private static string GetApplicationDefaultValue(Preference prefEnum)
        {
            switch (prefEnum)
            {
                case Preference.BackupStorageDirectory:
                    return ApplicationService.DefaultBackupDirectory;
                case Preference.ImportFolder:
                case Preference.ReportFolder:
                case Preference.ExportFolder:
                case Preference.FinancialExportFolder:
                case Preference.LetterTemplateFolder:
                case Preference.GifsForLettersFolder:
                    return ApplicationService.MyDocumentsAppDirectory;
                case Preference.NotSet: // return an empty string
                    return string.Empty;
                default: // All other prefs return the Documents root folder for this app as the starting place
                    return ApplicationService.MyDocumentsAppDirectory;
            }
        }

        private void UserPreferenceOnOnIsDirtyChanged(object sender, bool e)
        {
            SendDirtyMessage(e);
        }

        private void SendDirtyMessage(bool isDirty)
        {
            Messenger.Default.Send(new PreferenceModifiedMessage(_currentDisplayTypeEnum, isDirty));
        }

        #endregion
    }
}
