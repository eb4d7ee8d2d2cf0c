#region

using System;
using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Masked entry field for numbers, phone numbers and other fixed formats.
    /// </summary>
    [ToolboxItem(true)]
    public class MtMaskedEditBox : RadMaskedEditBox
    {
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
