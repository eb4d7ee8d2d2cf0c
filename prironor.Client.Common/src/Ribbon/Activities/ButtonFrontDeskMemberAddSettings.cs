/*
 * Sets up the front desk ribbon button that adds a member. After Initialize it subscribes to
 * unattended mode changes and greys itself out while that mode is on. A click sends an add member
 * message with no token.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.FrontDesk;

namespace prironor.Client.Common.Ribbon.Activities
{
    /// <summary>
    /// Front desk button that adds a member; needs the ADD_MEM key.
    /// </summary>
    public class ButtonFrontDeskMemberAddSettings : MtRibbonMenuSettingsBase
    {
        public ButtonFrontDeskMemberAddSettings(ISecurityService securitySvc, Telerik.WinControls.RadItem item)
            : base(securitySvc, item)
        {
            // This button sets no MsgToken, because the click below sends its message without one.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.FrontDesk,
                MenuText = MenuTextEnum.FrontDeskAddMember,
                ItemImage = Images.MenuAdd32,
                SmallImage = Images.MenuAdd20,
                DisplayWhen = MenuDisplayEnum.Any,
                SecurityKeyword = SecurityKey.ADD_MEM,
                ClickAction = () =>
                {
                    // Unlike the Activity buttons, this Send passes no token argument.
                    Messenger.Default.Send(new FrontDeskAddMemberMessage());
                }
            };

            Initialize(settings);

            // The subscription is made after Initialize, so the handler below can set the enabled
            // state of MenuItem.
            Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
        }

        /// <summary>
        /// Each change message sets the state outright: IsActive true disables the item and false
        /// enables it again, replacing whatever enabled state it had before.
        /// </summary>
        private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
        {
            MenuItem.Enabled = !msg.IsActive;
        }
    }
}
