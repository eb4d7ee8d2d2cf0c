#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Pick list the user may also type into. With SetHasNewOption, text that matches no item is
    /// handed to OnNewItemEntered so the caller can add it to the list.
    /// </summary>
    [ToolboxItem(true)]
    public class MtComboBoxEdit : MtComboBox
    {
        private bool _hasNewOption;
        private string _lastNewItemText;

        public MtComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        #region Events

        /// <summary>
        /// Raised with the typed text when it matches no item, on Enter or when the field is left.
        /// </summary>
        public event EventHandler<string> OnNewItemEntered;

        #endregion

        #region Public Methods

        public void SetHasNewOption()
        {
            _hasNewOption = true;
        }

        #endregion

        #region Overrides

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Enter)
                CheckForNewItem();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _lastNewItemText = null;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            CheckForNewItem();
        }

        #endregion

        #region Private Methods

        private void CheckForNewItem()
        {
            if (!_hasNewOption)
                return;

            var text = Text?.Trim();
            if (string.IsNullOrEmpty(text) || FindStringExact(text) >= 0)
                return;

            // Enter followed by leaving the field reports the same text once only; editing the
            // text makes it reportable again.
            if (text == _lastNewItemText)
                return;

            _lastNewItemText = text;
            OnNewItemEntered?.Invoke(this, text);
        }

        #endregion
    }
}
