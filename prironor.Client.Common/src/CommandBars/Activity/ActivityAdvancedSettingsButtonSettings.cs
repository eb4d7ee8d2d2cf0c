/*
 * Command-bar button for the Activity workspace that, when clicked, sends an open-tab message for
 * its advanced settings section. Its menu text, image, security keyword and professional-only flag
 * go to the base class through Initialize.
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
    public class ActivityAdvancedSettingsButtonSettings : MtCommandBarButtonSettingsBase
    {
        public ActivityAdvancedSettingsButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Inside the click lambda, the unqualified TabSection and MsgToken name this object's
            // members and are read at click time. They are not the DTO properties set in this
            // initializer.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.ActivityAdvancedSettings,
                MenuText = MenuTextEnum.ActivityAdvancedSettings,
                ItemImage = Images.ButtonAdvancedSettings24,
                MsgToken = MessageToken.Activity,
                SecurityKeyword = SecurityKey.AdvancedSettings,
                IsProfessionalOnly = true,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
