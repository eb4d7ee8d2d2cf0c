/*
 * Holds the unattended front-desk settings twice over: as stored user preferences, whose values
 * are strings, and as typed properties that the view binds to. Assigning a preference parses its
 * value into the matching typed property, and changing a typed property writes its value back into
 * that preference, so the two stay in step both ways. The typed setters write through the
 * preference objects, so each preference has to be assigned before its typed property changes, and
 * SetAllClean needs all eight present. Password and ConfirmPassword feed the computed
 * RequirePassword, and a separate override can replace the waiting message.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using System;

namespace prironor.Shared.DTOs.Activities.FrontDesk {
    public class UnattendedModeSettingsDto : DtoBase {

        #region Private Fields
        /// <summary>
        /// Defaults shown until a preference supplies its text.
        /// </summary>
        private string _welcomeMessage = "Welcome!";
        private string _waitingMessage = "Ready - Waiting for Scan";
        private string _activitySelectionMessage = "Activity";

        //shadow props
        private UserPreferenceDto _operatingModePref;
        private UserPreferenceDto _stopOnErrorPref;
        private UserPreferenceDto _logNotFoundPref;
        private UserPreferenceDto _terminatorKeyIdPref;
        private UserPreferenceDto _welcomeTextPref;
        private UserPreferenceDto _waitingTextPref;
        private UserPreferenceDto _canSelectActivityPref;
        private UserPreferenceDto _activitySelectionTextPref;
        private int _operatingModeId;
        private bool _isStopOnErrorOrNotFound;
        private bool _isLogNotFound;
        private int _terminatorKeyId;
        private string _waitingMessageOverride;
        private bool _isActivitySelectionAllowed;
        private string _password;
        private string _confirmPassword;
        #endregion

        #region Preference Property Accessors
        public UserPreferenceDto OperatingModePref {
            get {
                return _operatingModePref;
            }

            // Text that fails to parse becomes 0 and falls to CheckIn, as does any number other
            // than 1, 2 or 3. If OperatingModeId changes as a result, its setter writes the new
            // number back into this same preference and replaces the stored string; if the id
            // already held that value, the string stays as it was.
            set {
                SetValue(ref _operatingModePref, value);
                if (value == null) {
                    return;
                }
                int intValue;
                int.TryParse(value.PreferenceValue, out intValue);
                if (intValue == 1 || intValue == 2 || intValue == 3) {
                    OperatingModeId = intValue;
                } else {
                    OperatingModeId = (int)UnattendedOperatingMode.CheckIn;
                }
            }
        }

        public UserPreferenceDto StopOnErrorPref {
            get {
                return _stopOnErrorPref;
            }

            set {
                SetValue(ref _stopOnErrorPref, value);
                if (value == null) {
                    return;
                }
                IsStopOnErrorOrNotFound = value.BoolValueDisplay;
            }
        }

        public UserPreferenceDto LogNotFoundPref {
            get {
                return _logNotFoundPref;
            }

            set {
                SetValue(ref _logNotFoundPref, value);
                if (value == null) {
                    return;
                }
                IsLogNotFound = value.BoolValueDisplay;
            }
        }

        public UserPreferenceDto TerminatorKeyIdPref {
            get {
                return _terminatorKeyIdPref;
            }

            // Only keys 1 and 2 are kept, and anything else becomes 1, including text that fails
            // to parse to 0. For example "abc" gives 1 and "2" gives 2.
            set {
                SetValue(ref _terminatorKeyIdPref, value);
                if (value == null) {
                    return;
                }
                int intValue;
                int.TryParse(value.PreferenceValue, out intValue);
                if (intValue == 1 || intValue == 2) {
                    TerminatorKeyId = intValue;
                } else {
                    TerminatorKeyId = 1;
                }
            }
        }

        public UserPreferenceDto WelcomeTextPref {
            get {
                return _welcomeTextPref;
            }

            set {
                SetValue(ref _welcomeTextPref, value);
                if (value == null) {
                    return;
                }
                // The preference text is taken as is, even when null or empty, and replaces the
                // default message.
                WelcomeMessage = value.PreferenceValue;
            }
        }

        public UserPreferenceDto WaitingTextPref {
            get {
                return _waitingTextPref;
            }

            set {
                SetValue(ref _waitingTextPref, value);
                if (value == null) {
                    return;
                }
                WaitingMessage = value.PreferenceValue;
            }
        }

        public UserPreferenceDto CanSelectActivityPref {
            get {
                return _canSelectActivityPref;
            }

            set {
                SetValue(ref _canSelectActivityPref, value);
                if (value == null) {
                    return;
                }
                IsActivitySelectionAllowed = value.BoolValueDisplay;
            }
        }

        public UserPreferenceDto ActivitySelectionTextPref {
            get {
                return _activitySelectionTextPref;
            }

            set {
                SetValue(ref _activitySelectionTextPref, value);
                if (value == null) {
                    return;
                }
                ActivitySelectionMessage = value.PreferenceValue;
            }
        }

        #endregion

        #region View Model prop accessors
        [DirtyCheck]
        public int OperatingModeId {
            get {
                return _operatingModeId;
            }
            set {
                // Nothing is written back when the value is unchanged, which also ends the round
                // trip when a preference setter assigns its own parsed value. The preference must
                // already be set when a new value arrives, because it is dereferenced here.
                if (!SetValue(ref _operatingModeId, value)) {
                    return;
                }
                OperatingModePref.PreferenceValue = value.ToString();
            }
        }

        [DirtyCheck]
        public bool IsStopOnErrorOrNotFound {
            get {
                return _isStopOnErrorOrNotFound;
            }
            set {
                if (!SetValue(ref _isStopOnErrorOrNotFound, value)) {
                    return;
                }
                StopOnErrorPref.BoolValueDisplay = value;
            }
        }

        [DirtyCheck]
        public bool IsLogNotFound {
            get {
                return _isLogNotFound;
            }
            set {
                if (!SetValue(ref _isLogNotFound, value)) {
                    return;
                }
                LogNotFoundPref.BoolValueDisplay = value;
            }
        }

        [DirtyCheck]
        public int TerminatorKeyId {
            get {
                return _terminatorKeyId;
            }
            set {
                if (!SetValue(ref _terminatorKeyId, value)) {
                    return;
                }
                TerminatorKeyIdPref.PreferenceValue = value.ToString();
            }
        }

        [DirtyCheck]
        public string WelcomeMessage {
            get {
                return _welcomeMessage;
            }
            set {
                if (!SetValue(ref _welcomeMessage, value)) {
                    return;
                }
                WelcomeTextPref.PreferenceValue = value;
            }
        }

        [DirtyCheck]
        public string WaitingMessage {
            get {
                // While an override is set it hides the stored message, yet the setter still
                // updates the stored message and its preference underneath.
                if (!string.IsNullOrEmpty(_waitingMessageOverride)) {
                    return _waitingMessageOverride;
                }
                return _waitingMessage;
            }
            set {
                if (!SetValue(ref _waitingMessage, value)) {
                    return;
                }
                WaitingTextPref.PreferenceValue = value;
            }
        }

        [DirtyCheck]
        public bool IsActivitySelectionAllowed {
            get {
                return _isActivitySelectionAllowed;
            }
            set {
                if (!SetValue(ref _isActivitySelectionAllowed, value)) {
                    return;
                }
                CanSelectActivityPref.BoolValueDisplay = value;
            }
        }

        [DirtyCheck]
        public string ActivitySelectionMessage {
            get {
                return _activitySelectionMessage;
            }
            set {
                if (!SetValue(ref _activitySelectionMessage, value)) {
                    return;
                }
                ActivitySelectionTextPref.PreferenceValue = value;
            }
        }

        [DirtyCheck]
        public string Password {
            get {
                return _password;
            }
            set {
                if (!SetValue(ref _password, value)) {
                    return;
                }
                // Clearing the password also clears the confirmation, so both fields are empty
                // together.
                if (string.IsNullOrEmpty(value)) {
                    ConfirmPassword = value;
                }
                // RequirePassword depends on both password fields, so each setter raises its
                // change itself.
                RaisePropertyChanged(nameof(RequirePassword));
            }
        }

        [DirtyCheck]
        public string ConfirmPassword {
            get {
                return _confirmPassword;
            }
            set {
                if (!SetValue(ref _confirmPassword, value)) {
                    return;
                }
                RaisePropertyChanged(nameof(RequirePassword));
            }
        }

        // computed prop
        public bool RequirePassword {
            get {
                // True only when both are non-empty and equal; the comparison is ordinal and
                // case-sensitive, so "abc" and "ABC" give false.
                return !string.IsNullOrEmpty(Password)
                            && !string.IsNullOrEmpty(ConfirmPassword)
                            && Password.Equals(ConfirmPassword);
            }
        }
        #endregion

        #region Custom Functions
        /// <summary>
        /// Marks this object and all eight preference objects clean; every preference must be
        /// non-null by this point.
        /// </summary>
        public void SetAllClean() {
            SetClean();
            OperatingModePref.SetClean();
            StopOnErrorPref.SetClean();
            LogNotFoundPref.SetClean();
            TerminatorKeyIdPref.SetClean();
            WelcomeTextPref.SetClean();
            WaitingTextPref.SetClean();
            CanSelectActivityPref.SetClean();
            ActivitySelectionTextPref.SetClean();
        }

        /// <summary>
        /// when unattended access start is called the result of that async method is stored in a property
        /// based on the result of the async process we can show either the waiting to scan message
        /// or an override message if the start was not successful.
        /// </summary>
        public void SetWaitingErrorOverride(bool isOverride) {
            _waitingMessageOverride = isOverride ? "Contact Adminstrator" : string.Empty;
            // The override field is set directly rather than through SetValue, so the change to
            // WaitingMessage is raised here for bindings to read the getter again.
            RaisePropertyChanged(nameof(WaitingMessage));
        }
        #endregion
    }
}
