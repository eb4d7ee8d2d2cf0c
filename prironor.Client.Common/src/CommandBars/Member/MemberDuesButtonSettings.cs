/*
 * Command-bar button that sends an open-tab message for the Member dues section. Unlike the Group
 * dues button, it leaves IsProfessionalOnly at the default.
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
    public class MemberDuesButtonSettings : MtCommandBarButtonSettingsBase
    {
        public MemberDuesButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Uses the Dues security keyword. The click lambda reads this object's TabSection and
            // MsgToken each time it runs, not the DTO's.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.MemberDues,
                MenuText = MenuTextEnum.MemberDues,
                ItemImage = Images.MenuPostings20,
                MsgToken = MessageToken.Member,
                SecurityKeyword = SecurityKey.Dues,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
