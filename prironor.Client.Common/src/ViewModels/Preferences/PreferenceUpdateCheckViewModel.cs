/*
 * Edits three update-check preferences together: a number of days, stored as text, and two on/off
 * switches for automatic checks and minor builds. Each has a live preference object, a deep-copied
 * snapshot and a plain value bound to the page, whose setter writes back into the preference once
 * initialization is over. One handler passes on the dirty-change events of all three as
 * PreferenceModifiedMessage under the Custom display type. SaveChanges writes the three in turn,
 * CancelChanges restores the values and then the snapshots, and CheckNow asks for an immediate
 * update check.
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
using System;
using AgileObjects.AgileMapper.Extensions;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceUpdateCheckViewModel : MtViewModelBase
    {
        private readonly PreferenceDto _preferenceSettings;
        private readonly PreferenceDisplayType _currentDisplayTypeEnum;

        #region fields
        private UserPreferenceDto _originalDaysUserPreference;
        private UserPreferenceDto _daysUserPreference;
        /// <summary>
        /// The days value as a number; DaysUserPreference keeps it as text.
        /// </summary>
        private int _daysValue;
        private UserPreferenceDto _originalMinorBuildsUserPreference;
        private UserPreferenceDto _minorBuildsUserPreference;
        private bool _minorBuildsValue;
        private UserPreferenceDto _originalAutoUpdateUserPreference;
        private UserPreferenceDto _autoUpdateUserPreference;
        private bool _autoUpdateValue;
        #endregion

        #region constructors
        public PreferenceUpdateCheckViewModel(VmServicePkg svcPkg, PreferenceDto preferenceSettings) : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            _currentDisplayTypeEnum = PreferenceDisplayType.Custom;
        }
        #endregion
        #region public properties
        public UserPreferenceDto DaysUserPreference
        {
            get => _daysUserPreference;
            set => SetValue(ref _daysUserPreference, value);
        }

        public int DaysValue
        {
            get => _daysValue;
            set
            {
                SetValue(ref _daysValue, value);
                // While IsInitializing is true the preference is left alone, so setting the value
                // during loading does not write it back into the preference.
                if (!IsInitializing) DaysUserPreference.PreferenceValue = DaysValue.ToString();
            }
        }

        public UserPreferenceDto MinorBuildsUserPreference
        {
            get => _minorBuildsUserPreference;
            set => SetValue(ref _minorBuildsUserPreference, value);
        }

        public bool MinorBuildsValue
        {
            get => _minorBuildsValue;
            set
            {
                SetValue(ref _minorBuildsValue, value);
                // Same rule as DaysValue: the switch writes BoolValueDisplay only outside
                // initialization.
                if (!IsInitializing) MinorBuildsUserPreference.BoolValueDisplay = value;
            }
        }

        public UserPreferenceDto AutoUpdateUserPreference
        {
            get => _autoUpdateUserPreference;
            set => SetValue(ref _autoUpdateUserPreference , value);
        }

        public bool AutoUpdateValue
        {
            get => _autoUpdateValue;
            set
            {
                SetValue(ref _autoUpdateValue, value);
                if (!IsInitializing) AutoUpdateUserPreference.BoolValueDisplay = value;
            }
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
            // Each of the three is removed and then added, so a repeated OnInitialize keeps one
            // subscription per preference; all of them share one handler.
            DaysUserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            DaysUserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            AutoUpdateUserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            AutoUpdateUserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            MinorBuildsUserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            MinorBuildsUserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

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
                    // Only the days preference comes from the settings' id; if that id maps to
                    // None, the days objects stay unset.
                    DaysUserPreference = DataSvc.GetPreference(preferenceValue);
                    _originalDaysUserPreference = DaysUserPreference.DeepClone();

                    // Text that does not parse as a whole number, including null, shows as 0; "14"
                    // shows as 14.
                    var success = int.TryParse(DaysUserPreference.PreferenceValue, out var val);
                    DaysValue = success ? val : 0;
                }

                //get auto update check
                AutoUpdateUserPreference = DataSvc.GetPreference(Preference.AutoUpdateCheck);
                AutoUpdateValue = AutoUpdateUserPreference.BoolValueDisplay;
                _originalAutoUpdateUserPreference = AutoUpdateUserPreference.DeepClone();

                //get minor builds check
                MinorBuildsUserPreference = DataSvc.GetPreference(Preference.MinorBuildsCheck);
                MinorBuildsValue= MinorBuildsUserPreference.BoolValueDisplay;
                _originalMinorBuildsUserPreference = MinorBuildsUserPreference.DeepClone();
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
            //save days
            DaysUserPreference.PreferenceValue = DaysValue.ToString();
            var result = DataSvc.SetPreference(DaysUserPreference);
            // Saves run in the order days, auto update, minor builds. The first error is reported
            // and returns false; earlier writes are not undone here, and the snapshots keep their
            // old values.
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            //save auto update check
            AutoUpdateUserPreference.BoolValueDisplay = AutoUpdateValue;
            result = DataSvc.SetPreference(AutoUpdateUserPreference);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            //save minor builds check
            MinorBuildsUserPreference.BoolValueDisplay = MinorBuildsValue;
            result = DataSvc.SetPreference(MinorBuildsUserPreference);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // Only one saved message is sent, for the days preference id.
            Messenger.Default.Send(new PreferenceSavedMessage(DaysUserPreference), DaysUserPreference.PreferenceId);

            _originalDaysUserPreference = DaysUserPreference.DeepClone();
            // Snapshots are refreshed only after all three writes succeed.
            _originalAutoUpdateUserPreference = AutoUpdateUserPreference.DeepClone();
            _originalMinorBuildsUserPreference = MinorBuildsUserPreference.DeepClone();
            SendDirtyMessage(false);
            return true;
        }
        public void CancelChanges()
        {
            // The spinner's and switches' values are put back first, as their setters write into
            // the preference objects, which the snapshots then restore.
            DaysValue = int.TryParse(_originalDaysUserPreference.PreferenceValue, out var days) ? days : 0;
            AutoUpdateValue = _originalAutoUpdateUserPreference.BoolValueDisplay;
            MinorBuildsValue = _originalMinorBuildsUserPreference.BoolValueDisplay;
            _originalDaysUserPreference.Map().Over(DaysUserPreference);
            _originalAutoUpdateUserPreference.Map().Over(AutoUpdateUserPreference);
            _originalMinorBuildsUserPreference.Map().Over(MinorBuildsUserPreference);
            // The page is then reported clean whether or not anything had changed.
            SendDirtyMessage(false);
        }

        /// <summary>
        /// Sends the update-check request at once; nothing on this page is saved or changed.
        /// </summary>
        public void CheckNow()
        {
            Messenger.Default.Send(new CheckForUpdatesMessage(true));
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
