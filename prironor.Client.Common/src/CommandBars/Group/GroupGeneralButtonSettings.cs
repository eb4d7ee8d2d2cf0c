/*
 * Command-bar button that opens the general tab of the Group workspace by sending an open-tab
 * message. Its settings go to the base class through Initialize.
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
    public class GroupGeneralButtonSettings : MtCommandBarButtonSettingsBase
    {
        public GroupGeneralButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Uses SecurityKey.None as its security keyword. The click lambda reads this object's
            // TabSection and MsgToken at click time, not the DTO's values.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.GroupGeneral,
                MenuText = MenuTextEnum.GroupGeneral,
                ItemImage = Images.MenuGroupGeneral20,
                MsgToken = MessageToken.Group,
                SecurityKeyword = SecurityKey.None,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
