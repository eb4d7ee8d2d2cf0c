/*
 * Command-bar button that asks the Group workspace, through the messenger, to open its custom
 * fields tab. Its display and security settings go to the base class through Initialize.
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
    public class GroupCustomFieldsButtonSettings : MtCommandBarButtonSettingsBase
    {
        public GroupCustomFieldsButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Inside the click lambda, TabSection and MsgToken refer to this object's members and
            // are read when the click happens, not to the DTO properties above.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.GroupCustomFields,
                MenuText = MenuTextEnum.GroupCustomFields,
                ItemImage = Images.MenuCustomFields20,
                MsgToken = MessageToken.Group,
                SecurityKeyword = SecurityKey.CustomFields,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
