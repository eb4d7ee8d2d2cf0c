#region

using System;
using System.ComponentModel;
using prironor.Enum;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Image button of a list's button bar (add, edit, delete, move ...). ClickSecure fires after
    /// Click only when the security keyword allows the action; subclasses raise PropertyChanged for
    /// their own computed properties so a binding can follow them.
    /// </summary>
    [ToolboxItem(true)]
    public class MtImageButton : RadButton, INotifyPropertyChanged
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

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Protected Methods

        protected void OnNotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (ClickSecure != null && SecureClick.IsAllowed(SecurityKeyword))
                ClickSecure(this, e);
        }

        #endregion
    }
}
