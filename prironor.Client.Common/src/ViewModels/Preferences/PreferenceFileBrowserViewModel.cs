/*
 * Edits one user preference that holds a file path, which is picked through a file-open dialog.
 * OnInitialize runs LoadData, which fetches the preference named by the settings' id, marks it
 * clean and keeps a deep copy. It then hooks the preference's dirty-change event, so each change
 * is passed on as a PreferenceModifiedMessage tagged with this page's display type. SaveChanges
 * writes the preference, announces it and takes a new snapshot. CancelChanges copies the snapshot
 * back over the same object, and both leave the page reported clean.
 */
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.IO;
using prironor.Shared.Messages;
using AgileObjects.AgileMapper.Extensions;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceFileBrowserViewModel : MtViewModelBase
    {
        private readonly PreferenceDto _preferenceSettings;
        /// <summary>
        /// Display type read from the settings' id; it tags every modified message this page sends.
        /// </summary>
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;
        private readonly IDirectoryService _directorySvc;
        private UserPreferenceDto _userPreference;
        /// <summary>
        /// Deep copy of the preference as last loaded or saved; CancelChanges restores from it, so
        /// it has to be set before a cancel.
        /// </summary>
        private UserPreferenceDto _originalUserPreference;


        #region constructors
        public PreferenceFileBrowserViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings, IDirectoryService directorySvc) : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            _directorySvc = directorySvc;
            _currentDisplayTypeEnum = _preferenceSettings.DisplayTypeId.GetEnumById<PreferenceDisplayType>();
        }
        #endregion
        #region public properties
        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set => SetValue(ref _userPreference, value);
        }
        #endregion

        #region methods
        protected override IResult OnInitialize(object[] args)
        {
            var result = LoadData();
            if (result.IsError)
            {
                return result;
            }
            if (UserPreference != null)
            {
                // Removing before adding keeps this handler attached once, even if OnInitialize
                // runs again on the same object.
                UserPreference.OnIsDirtyChanged -= UserPreferenceOnOnIsDirtyChanged;
                UserPreference.OnIsDirtyChanged += UserPreferenceOnOnIsDirtyChanged;
            }

            return new Ok();
        }

        /// <summary>
        /// When the preference id maps to None, UserPreference and the snapshot stay null, and
        /// OnInitialize then skips the subscription.
        /// </summary>
        public IResult LoadData()
        {
            try
            {
                //get preference
                var preferenceValue = _preferenceSettings.PreferenceId.GetEnumById<Preference>();
                if (preferenceValue != Preference.None)
                {
                    UserPreference = DataSvc.GetPreference(preferenceValue);
                    // A file never set is read as the empty text its box shows (binding the box
                    // would write that text back), so that opening the editor is no change to save.
                    UserPreference.PreferenceValue = UserPreference.PreferenceValue ?? string.Empty;
                    UserPreference.SetClean();
                    _originalUserPreference = UserPreference.DeepClone();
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
            // On error the handler reports it and the method returns false with the snapshot
            // unchanged, so a later cancel still goes back to the last saved value.
            var saveResult = DataSvc.SetPreference(UserPreference);
            if (saveResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(saveResult);
                return false;
            }

            // The saved message passes the preference id as its second argument. The snapshot is
            // refreshed afterwards, so a later cancel returns to what was just saved.
            Messenger.Default.Send<PreferenceSavedMessage>(new PreferenceSavedMessage(UserPreference), UserPreference.PreferenceId);
            _originalUserPreference = UserPreference.DeepClone();
            SendDirtyMessage(false);
            return true;
        }
        public void CancelChanges()
        {
            // AgileMapper copies the snapshot's values onto the existing UserPreference instance
            // rather than replacing it, so bindings and the dirty-event subscription stay on the
            // same object.
            _originalUserPreference.Map().Over(UserPreference);
            SendDirtyMessage(false);
        }
        #endregion
        #region button commands
        public void BrowseForFile()
        {
            //get directory
            var currentFile = UserPreference.PreferenceValue;
            // The start folder is the application directory, or the folder of the current file
            // when one is set; for "C:\Tools\app.exe" that is "C:\Tools".
            var currentDir = ApplicationService.AppDirectory;
            if (!string.IsNullOrEmpty(currentFile))
            {
                try
                {
                    currentDir = Path.GetDirectoryName(currentFile);
                }
                catch (Exception)
                {
                    // A path that GetDirectoryName rejects falls back to the root of the
                    // application directory's drive.
                    currentDir = Directory.GetDirectoryRoot(ApplicationService.AppDirectory);
                }
            }

            //show explorer window
            var dir = _directorySvc.BrowseForFileOpen("Choose File", _directorySvc.ExeFilter, currentDir);

            //check for file
            var fileExists = File.Exists(dir);
            // A cancelled dialog or a path that does not exist leaves the stored value unchanged.
            if (fileExists)
            {
                UserPreference.PreferenceValue = dir;
            }
        }
        #endregion
        private void UserPreferenceOnOnIsDirtyChanged(object sender, bool e)
        {
            SendDirtyMessage(e);
        }
        private void SendDirtyMessage(bool isDirty)
        {
            Messenger.Default.Send(new PreferenceModifiedMessage(_currentDisplayTypeEnum, isDirty));
        }
    }

}
