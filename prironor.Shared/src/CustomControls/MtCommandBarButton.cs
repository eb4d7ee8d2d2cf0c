#region

using System;
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Workspace command bar button. Its settings class assigns the click through ClickHandler, a
    /// settable delegate, instead of subscribing to Click.
    /// </summary>
    public class MtCommandBarButton : CommandBarButton, IMtCommandBarButton
    {
        #region Properties

        /// <summary>
        /// Called on every click of an enabled button.
        /// </summary>
        public EventHandler<EventArgs> ClickHandler { get; set; }

        /// <summary>
        /// Token of the workspace the button belongs to; shared by all buttons of that workspace.
        /// </summary>
        public MessageToken MsgToken { get; private set; }

        #endregion

        #region Public Methods

        public void Initialize(MessageToken msgToken)
        {
            MsgToken = msgToken;
        }

        #endregion

        #region Overrides

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (Enabled)
                ClickHandler?.Invoke(this, e);
        }

        #endregion
    }
}
