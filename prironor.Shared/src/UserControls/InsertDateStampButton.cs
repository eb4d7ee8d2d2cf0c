/*
 * Appends today's date and a colon to a target text box on click, on a new line when the box
 * already has text. SetTargetTextBox must run first: it stores the box, makes it multiline and
 * lets it accept Enter, and hides the button outside the professional version.
 */
using System;
using System.ComponentModel;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.Notifications;
using prironor.Shared.Services;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class InsertDateStampButton : MtImageButtonField
    {
        private MtTextBoxControl _targetTextBox;

        public InsertDateStampButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTargetTextBox(MtTextBoxControl textBox)
        {
            _targetTextBox = textBox;
            Image = Images.MenuCalendar20;
            ToolTipText = "Insert the current date on a new line.";
            _targetTextBox.AcceptsReturn = true;
            _targetTextBox.Multiline = true;
            if (!ApplicationService.IsProfessionalVersion)
            {
                Visible = false;
            }
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            if (_targetTextBox == null)
            {
                throw new ApplicationException($"{Name} target textbox is not set. Call SetTargetTextBox before using.");
            }

            // Example: if the box holds "Called", the new text is "Called", a newline, then the
            // short date in the current culture followed by ": "; an empty or null box gets only
            // the stamp.
            var dateStampText = DateTime.Today.ToShortDateString() + ": ";
            var newText = string.IsNullOrEmpty(_targetTextBox.Text)
                ? dateStampText
                : _targetTextBox.Text + Environment.NewLine + dateStampText;

            // The new text must be strictly shorter than MaxLength, so text that would exactly
            // reach the limit is also refused; in that case the box is left unchanged and a
            // notification is sent instead.
            if (_targetTextBox.MaxLength > newText.Length)
            {
                _targetTextBox.Text = newText;
            }
            else
            {
                Messenger.Default.Send(new NotificationOkMessage("This field does not have enough space available."));
            }

            // Selects zero characters at position 9999, aiming the caret past the end of the text,
            // then refocuses the box so typing continues after the stamp.
            _targetTextBox.Select(9999, 0);
            _targetTextBox.Focus();
        }
    }
}
