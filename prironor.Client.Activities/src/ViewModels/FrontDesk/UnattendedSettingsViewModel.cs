/*
 * Edits the unattended front desk settings held in one UnattendedModeSettingsDto and saves or
 * discards them together. The constructor snapshots the values as they arrive, and OnInitialize
 * loads the picklists for operating mode and terminator key. SaveChanges writes only the dirty
 * preferences. If every write succeeds, it marks everything clean and takes a new snapshot, so a
 * later cancel returns to the saved state. CancelChanges puts the snapshot back and then marks
 * everything clean.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels.FrontDesk
{
    /// <summary>
    /// The unattended front desk options. The settings write through to their user preferences;
    /// SaveChanges stores the changed preferences, CancelChanges puts back the values the dialog
    /// opened with.
    /// </summary>
    public class UnattendedSettingsViewModel : MtViewModelBase
    {
        /// <summary>
        /// These fields hold the snapshot taken by TakeSnapshot, which CancelChanges puts back;
        /// none of them is exposed as a property.
        /// </summary>
        private int _operatingModeId;
        private bool _isStopOnErrorOrNotFound;
        private bool _isLogNotFound;
        private int _terminatorKeyId;
        private string _welcomeMessage;
        private string _waitingMessage;
        private bool _isActivitySelectionAllowed;
        private string _activitySelectionMessage;
        private string _password;
        private string _confirmPassword;

        /// <summary>
        /// The snapshot is taken here, before OnInitialize runs, so it records the values exactly
        /// as the caller passed them in.
        /// </summary>
        public UnattendedSettingsViewModel(VmServicePkg svcPkg, UnattendedModeSettingsDto settings) : base(svcPkg)
        {
            Settings = settings;
            TakeSnapshot();
        }

        /// <summary>
        /// This is the caller's own instance: the view model edits it directly, and the caller sees
        /// every change, including those later undone by CancelChanges.
        /// </summary>
        public UnattendedModeSettingsDto Settings { get; }

        public BindingList<UnattendedOperatingModeDto> OperatingModeList { get; private set; }

        public BindingList<UnattendedTerminatorKeyDto> TerminatorKeyList { get; private set; }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // Both lists load inside one try, so if the second read fails, OperatingModeList
                // may already be set when the DbError is returned.
                OperatingModeList = DataSvc.GetCollection<UnattendedOperatingModeDto>();
                TerminatorKeyList = DataSvc.GetCollection<UnattendedTerminatorKeyDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        /// <summary>
        /// A password must be confirmed; an empty password means none is required.
        /// </summary>
        public bool IsPasswordValid => string.IsNullOrEmpty(Settings.Password) || Settings.RequirePassword;

        public bool SaveChanges()
        {
            // Password and ConfirmPassword have no preference in this array, so this loop never
            // writes them.
            var prefs = new[]
            {
                Settings.OperatingModePref, Settings.StopOnErrorPref, Settings.LogNotFoundPref, Settings.TerminatorKeyIdPref,
                Settings.WelcomeTextPref, Settings.WaitingTextPref, Settings.CanSelectActivityPref, Settings.ActivitySelectionTextPref
            };

            // Null preferences and unchanged ones are skipped, so only edited settings are
            // written.
            foreach (var pref in prefs.Where(p => p != null && p.IsDirty))
            {
                var result = DataSvc.SetPreference(pref);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    // Preferences written before the failure stay stored, but nothing is marked
                    // clean and the snapshot keeps the earlier values, so CancelChanges still
                    // returns to them.
                    return false;
                }
            }

            Settings.SetAllClean();
            TakeSnapshot();
            return true;
        }

        public void CancelChanges()
        {
            RestoreSnapshot();
            // Clearing after the restore means no restored value counts as changed, so a later
            // SaveChanges finds nothing dirty to write.
            Settings.SetAllClean();
        }

        /// <summary>
        /// Keeps the values the dialog opened with (or last saved).
        /// </summary>
        private void TakeSnapshot()
        {
            _operatingModeId = Settings.OperatingModeId;
            _isStopOnErrorOrNotFound = Settings.IsStopOnErrorOrNotFound;
            _isLogNotFound = Settings.IsLogNotFound;
            _terminatorKeyId = Settings.TerminatorKeyId;
            _welcomeMessage = Settings.WelcomeMessage;
            _waitingMessage = Settings.WaitingMessage;
            _isActivitySelectionAllowed = Settings.IsActivitySelectionAllowed;
            _activitySelectionMessage = Settings.ActivitySelectionMessage;
            _password = Settings.Password;
            _confirmPassword = Settings.ConfirmPassword;
        }

        /// <summary>
        /// Puts the kept values back; each setter also puts back its preference.
        /// </summary>
        private void RestoreSnapshot()
        {
            Settings.OperatingModeId = _operatingModeId;
            Settings.IsStopOnErrorOrNotFound = _isStopOnErrorOrNotFound;
            Settings.IsLogNotFound = _isLogNotFound;
            Settings.TerminatorKeyId = _terminatorKeyId;
            Settings.WelcomeMessage = _welcomeMessage;
            Settings.WaitingMessage = _waitingMessage;
            Settings.IsActivitySelectionAllowed = _isActivitySelectionAllowed;
            Settings.ActivitySelectionMessage = _activitySelectionMessage;
            Settings.Password = _password;
            Settings.ConfirmPassword = _confirmPassword;
        }
    }
}
