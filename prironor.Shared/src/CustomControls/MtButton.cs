#region

using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Push button. Click always fires; ClickSecure fires after it only when the security keyword
    /// allows the action. Disabled and Hidden are the bindable reverses of Enabled and Visible.
    /// </summary>
    [ToolboxItem(true)]
    public class MtButton : RadButton, IMtButton
    {
        #region Properties

        /// <summary>
        /// Keyword checked before ClickSecure is raised; SecurityKey.None lets every click through.
        /// </summary>
        [DefaultValue(SecurityKey.None)]
        public SecurityKey SecurityKeyword { get; set; } = SecurityKey.None;

        [DefaultValue(false)]
        public bool Disabled
        {
            get => !Enabled;
            set => Enabled = !value;
        }

        [DefaultValue(false)]
        public bool Hidden
        {
            get => !Visible;
            set => Visible = !value;
        }

        #endregion

        #region Events

        /// <summary>
        /// A separate click event from the standard one, raised only when the keyword is allowed.
        /// </summary>
        public event EventHandler ClickSecure;

        public event EventHandler DisabledChanged;

        public event EventHandler HiddenChanged;

        #endregion

        #region Overrides

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // The check runs only when someone listens, so a plain Click button never shows a
            // security message.
            if (ClickSecure != null && SecureClick.IsAllowed(SecurityKeyword))
                ClickSecure(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            DisabledChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            HiddenChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
