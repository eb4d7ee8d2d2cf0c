/*
 * Image button that opens list settings through a callback and swaps its image to show whether
 * non-default settings are in effect. SetTarget loads both images and starts on the normal one.
 * ListSettingsApplied, called by the owner, then picks the active or the normal image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class ListSettingsButton : MtImageButton
    {
        private Image _activeImage;
        private Image _normalImage;
        private Action _clickAction;

        public ListSettingsButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTarget(Action clickAction, SecurityKey securityKeyword)
        {
            _activeImage = Images.ButtonGridSettingsActive24;
            _normalImage = Images.ButtonGridSettings24;
            // Enabled is forced on here, and no binding changes it later.
            Enabled = true;
            Image = _normalImage;
            ToolTipText = "Modify settings for this list. When default settings have been changed, a yellow outline appears around this icon.";
            SecurityKeyword = securityKeyword;
            _clickAction = clickAction;
        }

        /// <summary>
        /// Before SetTarget both images are null, so calling this first clears the image whatever
        /// args.Value is.
        /// </summary>
        public void ListSettingsApplied(ListSettingsAppliedEventArgs args)
        {
            Image = args.Value ? _activeImage : _normalImage;
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            _clickAction?.Invoke();
        }
    }
}
