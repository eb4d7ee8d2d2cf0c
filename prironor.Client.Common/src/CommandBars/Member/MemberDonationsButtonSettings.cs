/*
 * Command-bar button that sends an open-tab message for the Member donations section on the Member
 * token. It is marked professional-only and uses the shared postings image.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;

namespace prironor.Client.Common.CommandBars.Member
{
    public class MemberDonationsButtonSettings : MtCommandBarButtonSettingsBase
    {
        public MemberDonationsButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // The click lambda resolves TabSection and MsgToken against this object at click time.
            // The values set in this DTO reach the base class only through Initialize.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.MemberDonations,
                MenuText = MenuTextEnum.MemberDonations,
                ItemImage = Images.MenuPostings20,
                MsgToken = MessageToken.Member,
                SecurityKeyword = SecurityKey.Donations,
                IsProfessionalOnly = true,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
