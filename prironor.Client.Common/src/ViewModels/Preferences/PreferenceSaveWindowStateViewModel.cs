/*
 * Edits the window-state preference and offers a reset of saved window sizes and positions.
 * LoadData fetches the preference named by the settings' id and deep-copies it. The preference's
 * dirty-change event is passed on as a PreferenceModifiedMessage under the Custom display type.
 * SaveChanges writes and announces the preference, then refreshes the snapshot, and CancelChanges
 * copies the snapshot back onto the same object. Reset, after confirmation, only sends a message
 * asking for window states to be reset on exit.
 */
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using AgileObjects.AgileMapper.Extensions;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceSaveWindowStateViewModel : MtViewModelBase
    {
        private readonly PreferenceDto _preferenceSettings;
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;
        private UserPreferenceDto _userPreference;
        private UserPreferenceDto _originalUserPreference;

        #region constructors
        public PreferenceSaveWindowStateViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings) : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            // Fixed at Custom rather than read from the settings' display type id.
            _currentDisplayTypeEnum = PreferenceDisplayType.Custom;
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
            // Removed and then added, so a repeated OnInitialize leaves a single subscription.
            UserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            UserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                //get preference
                var preferenceValue = _preferenceSettings.PreferenceId.GetEnumById<Preference>();
                if (preferenceValue != Preference.None)
                {
                    // The snapshot is taken right after loading, so a cancel returns to the stored
                    // value.
                    UserPreference = DataSvc.GetPreference(preferenceValue);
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
            var result = DataSvc.SetPreference(UserPreference);
            if (result.IsError)
            {
                // A failed write is reported and returns false without refreshing the snapshot.
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference), UserPreference.PreferenceId);
            _originalUserPreference = UserPreference.DeepClone();
            SendDirtyMessage(false);
            return true;
        }
        public void CancelChanges()
        {
            // Values are copied onto the existing instance, which keeps bindings and the event
            // subscription in place.
            _originalUserPreference.Map().Over(UserPreference);
            SendDirtyMessage(false);
        }
        public void Reset()
        {
            //confirm
            if (!InputSvc.OkCancel($"All saved window sizes and positions will be erased when {ApplicationService.MemberTiesShortName} closes.", true))
                return;

            //set window state on exit
            Messenger.Default.Send(new ResetWindowStatesOnExitMessage());
        }

        #endregion

        #region private methods

        private void UserPreference_OnIsDirtyChanged(object sender, bool e)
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
