#region

using System;
using System.ComponentModel;
using prironor.Enum;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Small image button placed beside a field (date stamp, quick select, calculator ...).
    /// ClickSecure fires after Click only when the security keyword allows the action.
    /// </summary>
    [ToolboxItem(true)]
    public class MtImageButtonField : RadButton
    {
        #region Properties

        /// <summary>
        /// Keyword checked before ClickSecure is raised; SecurityKey.None lets every click through.
        /// </summary>
        [DefaultValue(SecurityKey.None)]
        public SecurityKey SecurityKeyword { get; set; } = SecurityKey.None;

        #endregion

        #region Events

        /// <summary>
        /// A separate click event from the standard one, raised only when the keyword is allowed.
        /// </summary>
        public event EventHandler ClickSecure;

        #endregion

        #region Overrides

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (ClickSecure != null && SecureClick.IsAllowed(SecurityKeyword))
                ClickSecure(this, e);
        }

        #endregion
    }
}
