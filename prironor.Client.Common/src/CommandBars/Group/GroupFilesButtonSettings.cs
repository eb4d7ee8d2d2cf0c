/*
 * Command-bar button that sends an open-tab message for the Group files section on the Group
 * message token. Its settings go to the base class through Initialize.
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
    public class GroupFilesButtonSettings : MtCommandBarButtonSettingsBase
    {
        public GroupFilesButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Shares its menu text with the Activity files button but uses the Files security
            // keyword. The lambda reads this object's TabSection and MsgToken when clicked.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.GroupFiles,
                MenuText = MenuTextEnum.Files,
                ItemImage = Images.MenuAssociatedFiles20,
                MsgToken = MessageToken.Group,
                SecurityKeyword = SecurityKey.Files,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
