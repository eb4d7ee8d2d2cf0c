/*
 * Command-bar button that asks the Group workspace to open its membership tab by sending a message
 * on the Group token. Its settings go to the base class through Initialize.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.CommandBars.Group
{
    public class GroupMembershipButtonSettings : MtCommandBarButtonSettingsBase
    {
        public GroupMembershipButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // The click lambda reads this object's TabSection and MsgToken when clicked. It does
            // not read the values assigned in this initializer.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.GroupMembership,
                MenuText = MenuTextEnum.GroupMembership,
                ItemImage = Images.MenuGroupMembers20,
                MsgToken = MessageToken.Group,
                SecurityKeyword = SecurityKey.Membership,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
