/*
 * Command-bar button that sends an open-tab message for the Group items section, keyed to the Item
 * security keyword. Its settings go to the base class through Initialize.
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
    public class GroupItemButtonSettings : MtCommandBarButtonSettingsBase
    {
        public GroupItemButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Unqualified TabSection and MsgToken inside the lambda are this object's members,
            // looked up each time the button is clicked.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.GroupItems,
                MenuText = MenuTextEnum.GroupItems,
                ItemImage = Images.MenuItemsCategories20,
                MsgToken = MessageToken.Group,
                SecurityKeyword = SecurityKey.Item,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
