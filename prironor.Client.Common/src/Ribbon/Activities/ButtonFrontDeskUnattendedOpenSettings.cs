/*
 * Sets up the front desk ribbon button that switches to unattended mode. It needs no security key
 * and is professional-only. A click sends an open request with no token. After Initialize the
 * button listens for unattended mode changes and disables itself while the mode is active.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.FrontDesk;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.Ribbon.Activities
{
    public class ButtonFrontDeskUnattendedOpenSettings : MtRibbonMenuSettingsBase
    {
        public ButtonFrontDeskUnattendedOpenSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // SecurityKey.None is used instead of leaving SecurityKeyword unset, which keeps it
            // separate from the front desk keys on the other buttons.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.FrontDesk,
                MenuText = MenuTextEnum.FrontDeskUnattendedMode,
                ItemImage = Images.MenuUnattendedMode32,
                SmallImage = Images.MenuUnattendedMode20,
                DisplayWhen = MenuDisplayEnum.Any,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.None,
                ClickAction = () =>
                {
                    // The button only asks for unattended mode to open. It learns that the mode is
                    // active from the state change message it subscribes to below.
                    Messenger.Default.Send(new ActionUnattendedModeOpenMessage());
                }
            };

            Initialize(settings);

            // The button is disabled while the mode it opens is active, so it cannot be clicked
            // again until the mode ends.
            Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
        }

        /// <summary>
        /// Each message sets Enabled to the opposite of IsActive, whatever state the item had
        /// before.
        /// </summary>
        private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
        {
            MenuItem.Enabled = !msg.IsActive;
        }
    }
}
