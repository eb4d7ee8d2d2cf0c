/*
 * Edits one user preference described by a PreferenceDto. LoadData fetches the stored value
 * through DataSvc, builds the option list for option-list display types, and keeps a deep clone as
 * the state that Cancel returns to. Dirty changes on the loaded preference are forwarded as
 * PreferenceModifiedMessage through a handler attached in OnInitialize. SaveChanges writes through
 * DataSvc and broadcasts PreferenceSavedMessage keyed by the preference id; PreferencesViewModel
 * listens for that message for two ids.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Client.Common.Properties;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using AgileObjects.AgileMapper;
using prironor.Shared.DTOs.General;
using AgileObjects.AgileMapper.Extensions;

namespace prironor.Client.Common.ViewModels.Preferences
{
    /// <summary>
    /// The viewmodel for the simple option types.
    /// </summary>
    public class PreferenceSimpleViewModel : MtViewModelBase
    {
        /// <summary>
        /// Holds every option of every preference. It is fetched once and reused on later loads,
        /// and LoadOptions filters it for each preference.
        /// </summary>
        private BindingList<PreferenceOptionDto> _masterOptionList;
        private readonly PreferenceDto _preferenceSettings;
        /// <summary>
        /// Decides whether an option list is built and tags each PreferenceModifiedMessage.
        /// </summary>
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;
        private UserPreferenceDto _userPreference;
        /// <summary>
        /// Snapshot taken after loading and after each successful save; CancelChanges copies it
        /// back.
        /// </summary>
        private UserPreferenceDto _originalUserPreference;

        public PreferenceSimpleViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings) : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            _currentDisplayTypeEnum = preferenceSettings.DisplayTypeId.GetEnumById<PreferenceDisplayType>();
        }

        public BindingList<PreferenceOptionDto> MasterOptionList 
        {
            get => _masterOptionList;
            set => SetValue(ref _masterOptionList, value);
        }

        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set
            {
                SetValue(ref _userPreference, value);
                // Fires only for non-null values. LoadData fires it again once the value has been
                // normalized and marked clean, so listeners see both states.
                if (value != null) OnUserPreferenceChanged?.Invoke(this, null);
            }
        }
        public event EventHandler OnUserPreferenceChanged;

        protected override IResult OnInitialize(object[] args)
        {
            //---Detach events
            if (UserPreference != null)
                UserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            // The editor is reported as clean before any data loads.
            SendDirtyMessage(false);

            //---Load the masterlist and list of options for current (if any exist)
            var result = LoadData();
            // On an option-loading error the new preference is already set but has no dirty
            // handler.
            if (result.IsError) return result;

            //---Attach events
            if (UserPreference != null)
                UserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                var prefEnum = _preferenceSettings.PreferenceId.GetEnumById<prironor.Enum.Preference>();
                // NotSet loads nothing and still returns Ok, leaving UserPreference as it was.
                if (prefEnum != prironor.Enum.Preference.NotSet)
                {
                    UserPreference = DataSvc.GetPreference(prefEnum);
                    if(_currentDisplayTypeEnum == PreferenceDisplayType.OptionList)
                    {
                        var optionsResult = LoadOptions();
                        if (optionsResult.IsError) return optionsResult;
                    }

                    // A value never set is read as the empty text its box shows (binding the box
                    // would write that text back), so that opening the editor is no change to save.
                    UserPreference.PreferenceValue = UserPreference.PreferenceValue ?? string.Empty;
                    UserPreference.SetClean();
                    _originalUserPreference = UserPreference.DeepClone();
                    OnUserPreferenceChanged?.Invoke(this, null);
                }
            }
            catch (Exception e)
            {
                // Exceptions are written to the console and rethrown, so a failing read propagates
                // out of LoadData instead of returning a DbError.
                Console.WriteLine(e);
                throw;
            }
            return new Ok();
        }

        public bool SaveChanges()
        {
            var result = DataSvc.SetPreference(UserPreference);
            // On failure the error goes to ExceptionSvc, nothing is broadcast, and the Cancel
            // snapshot keeps the previous values.
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            //---Send message
            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference), UserPreference.PreferenceId);

            //---Check for autosave changed
            if(UserPreference.PreferenceId == (int)Preference.AutoSave)
                Messenger.Default.Send(new PreferenceAutoSaveChangedMessage(UserPreference.BoolValueDisplay));

            // What was saved (with the row id a first save gives) is what Cancel puts back from now on.
            _originalUserPreference = UserPreference.DeepClone();
            SendDirtyMessage(false);

            return true;
        }

        public void CancelChanges()
        {
            // Map().Over copies the snapshot's values onto the existing UserPreference instance
            // instead of replacing it, so view bindings and the dirty handler stay attached.
            _originalUserPreference.Map().Over(UserPreference);
            SendDirtyMessage(false);
        }

        #region Events
        private void UserPreference_OnIsDirtyChanged(object sender, bool e) => SendDirtyMessage(e);
        #endregion

        #region Overrides
        private void SendDirtyMessage(bool isDirty)
        {
            // The message identifies the editor only by display type, not by preference id.
            Messenger.Default.Send(new PreferenceModifiedMessage(_currentDisplayTypeEnum, isDirty));
        }
        #endregion

        #region Private Methods
        private IResult LoadOptions()
        {
            // A preference that already has options keeps them and skips SetListSelection.
            if (UserPreference.OptionList != null) return new Ok();
            // The master list is fetched at most once per instance; a failed fetch returns its
            // DbError.
            if (MasterOptionList == null)
            {
                var result = LoadMasterOptionsList();
                if (result.IsError) return result;
            }

            try
            {
                // Options are matched by PreferenceId, so preference 12 gets only the master
                // entries whose PreferenceId is 12.
                if (MasterOptionList != null)
                    UserPreference.OptionList = new BindingList<PreferenceOptionDto>
                        (
                            MasterOptionList.Where(p => p.PreferenceId == UserPreference.PreferenceId).ToList()
                        );
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            SetListSelection();

            return new Ok();
        }

        private void SetListSelection()
        {
            string currentValue = UserPreference.PreferenceValue;
            // An empty stored value leaves SelectedOption untouched; a value that matches no
            // DataValue sets it to null.
            if (!string.IsNullOrEmpty(currentValue))
                UserPreference.SelectedOption = UserPreference.OptionList.FirstOrDefault(p => p.DataValue == currentValue);
        }

        private IResult LoadMasterOptionsList()
        {
            try
            {
                MasterOptionList = DataSvc.GetCollection<PreferenceOptionDto>();
                return new Ok();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
        }
        #endregion
    }
}
