/*
 * Command-bar button that opens the Activity files tab by sending an open-tab message on the
 * Activity token. Its text, image and security keyword go to the base class through Initialize.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.CommandBars.Activity
{
    public class ActivityFilesButtonSettings : MtCommandBarButtonSettingsBase
    {
        public ActivityFilesButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Unlike some sibling buttons, this one leaves IsProfessionalOnly at the DTO's
            // default. The lambda uses this object's TabSection and MsgToken, read at click time.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.ActivityFiles,
                MenuText = MenuTextEnum.Files,
                ItemImage = Images.MenuAssociatedFiles20,
                MsgToken = MessageToken.Activity,
                SecurityKeyword = SecurityKey.WIN_ACT_FILE,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
