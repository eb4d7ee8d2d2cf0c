/*
 * Command-bar button that sends an open-tab message for the general section of the Activity
 * workspace. Its settings go to the base class through Initialize.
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
    public class ActivityGeneralButtonSettings : MtCommandBarButtonSettingsBase
    {
        public ActivityGeneralButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // The security keyword is SecurityKey.None here. The click lambda reads this object's
            // TabSection and MsgToken, not the DTO's, each time it runs.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.ActivityGeneral,
                MenuText = MenuTextEnum.ActivityGeneral,
                ItemImage = Images.MenuActivityGeneral20,
                MsgToken = MessageToken.Activity,
                SecurityKeyword = SecurityKey.None,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
