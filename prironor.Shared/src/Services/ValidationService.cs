using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prironor.Shared.Base;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Runs a user control's validation rules and marks each control that fails with its rule's
    /// message. A control is checked again when it loses focus, and all controls when ValidateAll
    /// is called; a control with several rules shows the message of the first one that fails.
    /// </summary>
    public class ValidationService
    {
        #region Fields

        private readonly List<ValidationRule> _rules = new List<ValidationRule>();
        private readonly ErrorProvider _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        #endregion

        #region Public Methods

        public void AddValidationRule(ValidationRule rule)
        {
            // The control's Validating handler is attached with its first rule only.
            if (rule.TargetControl != null && _rules.All(r => r.TargetControl != rule.TargetControl))
            {
                rule.TargetControl.Validating += TargetControl_Validating;
            }

            _rules.Add(rule);
        }

        /// <summary>
        /// True when every rule passes.
        /// </summary>
        public bool ValidateAll()
        {
            bool isValid = true;

            foreach (Control control in _rules.Select(r => r.TargetControl).Distinct())
            {
                isValid &= ValidateControl(control);
            }

            return isValid;
        }

        #endregion

        #region Private Methods

        private void TargetControl_Validating(object sender, CancelEventArgs e)
        {
            // The failure is shown next to the control; focus is not held in it.
            ValidateControl((Control)sender);
        }

        private bool ValidateControl(Control control)
        {
            ValidationRule failedRule = _rules.Where(r => r.TargetControl == control).FirstOrDefault(r => r.RunTest() == ValidationRule.Failed);

            if (control != null)
            {
                _errorProvider.SetError(control, failedRule?.ErrorMessage ?? string.Empty);
            }

            return failedRule == null;
        }

        #endregion
    }
}
