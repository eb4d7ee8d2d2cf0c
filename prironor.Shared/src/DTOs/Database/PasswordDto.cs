/*
 * Tracks a password typed twice and tells listeners when the two entries agree. Each setter stores
 * its value through SetValue. Only when that returns true does RaisePasswordStateChanged announce
 * the four computed properties. If both entries are then filled and equal, it also raises
 * OnPasswordHasValueAndMatched.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// A new password typed twice. OnPasswordHasValueAndMatched is raised whenever an edit leaves
    /// both entries filled in and equal.
    /// </summary>
    public class PasswordDto : DtoBase
    {
        #region Backing Fields

        private string _password;

        private string _confirmPassword;

        #endregion

        /// <summary>
        /// Raised after an edit that leaves both entries filled in and equal.
        /// </summary>
        public event EventHandler OnPasswordHasValueAndMatched;

        #region Public Properties

        [DirtyCheck]
        [RequiredProperty("Password")]
        public string Password
        {
            get => _password;
            set
            {
                // Returning early when SetValue returns false skips both the notices and the event
                // for that assignment.
                if (!SetValue(ref _password, value))
                    return;

                RaisePasswordStateChanged();
            }
        }

        [DirtyCheck]
        [RequiredProperty("Confirm Password")]
        public string ConfirmPassword
        {
            get => _confirmPassword;
            set
            {
                if (!SetValue(ref _confirmPassword, value))
                    return;

                RaisePasswordStateChanged();
            }
        }

        public bool IsPasswordHasData => !string.IsNullOrEmpty(Password);

        public bool IsConfirmPasswordHasData => !string.IsNullOrEmpty(ConfirmPassword);

        /// <summary>
        /// Compared case-sensitively; two empty entries also match.
        /// </summary>
        public bool IsPasswordsMatch => string.Equals(Password ?? string.Empty, ConfirmPassword ?? string.Empty, StringComparison.Ordinal);

        /// <summary>
        /// Traced: "abc" and "abc" give true, while "abc" and "ABC" fail the ordinal match. Two
        /// empty or null entries match but still give false here, because both entries must have
        /// data.
        /// </summary>
        public bool IsPasswordHasValueAndMatched => IsPasswordHasData && IsConfirmPasswordHasData && IsPasswordsMatch;

        #endregion

        #region Private Methods

        /// <summary>
        /// Raises the change notices first, so bindings see the new state before any handler of the
        /// event runs.
        /// </summary>
        private void RaisePasswordStateChanged()
        {
            RaisePropertyChanged(nameof(IsPasswordHasData));
            RaisePropertyChanged(nameof(IsConfirmPasswordHasData));
            RaisePropertyChanged(nameof(IsPasswordsMatch));
            RaisePropertyChanged(nameof(IsPasswordHasValueAndMatched));

            // The event fires on every edit that ends in a match, not only the first. For example,
            // Password "ab" with ConfirmPassword "a" does not fire; setting ConfirmPassword to
            // "ab" then fires again.
            if (IsPasswordHasValueAndMatched)
            {
                OnPasswordHasValueAndMatched?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
