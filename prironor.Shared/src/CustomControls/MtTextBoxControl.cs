#region

using System;
using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Text field used for every free-text entry. Adds a bindable Disabled flag and the read-only
    /// switch the forms set.
    /// </summary>
    [ToolboxItem(true)]
    public class MtTextBoxControl : RadTextBoxControl
    {
        private bool _isReadOnlyMt;

        #region Properties

        /// <summary>
        /// The reverse of Enabled, so a view model flag that reads "disabled" binds directly.
        /// </summary>
        [DefaultValue(false)]
        public bool Disabled
        {
            get => !Enabled;
            set => Enabled = !value;
        }

        /// <summary>
        /// Read-only display field: the text can still be selected and copied but not edited.
        /// </summary>
        [DefaultValue(false)]
        public bool IsReadOnlyMt
        {
            get => _isReadOnlyMt;
            set
            {
                _isReadOnlyMt = value;
                IsReadOnly = value;
            }
        }

        #endregion

        #region Events

        public event EventHandler DisabledChanged;

        #endregion

        #region Overrides

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            DisabledChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
