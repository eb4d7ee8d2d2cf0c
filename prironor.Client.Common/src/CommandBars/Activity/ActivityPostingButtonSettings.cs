/*
 * Command-bar button that sends an open-tab message for the Activity postings section. It is
 * marked professional-only and keyed to the postings security keyword, both handed to the base
 * class.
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
    public class ActivityPostingButtonSettings : MtCommandBarButtonSettingsBase
    {
        public ActivityPostingButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // The click lambda resolves TabSection and MsgToken against this object when clicked,
            // not against the DTO being built here.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.ActivityPostings,
                MenuText = MenuTextEnum.ActivityPostings,
                ItemImage = Images.MenuPostings20,
                MsgToken = MessageToken.Activity,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.Postings,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
