/*
 * Command-bar button that opens the general tab of the Member workspace by sending an open-tab
 * message on the Member token. Its settings go to the base class through Initialize.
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
    public class MemberGeneralButtonSettings : MtCommandBarButtonSettingsBase
    {
        public MemberGeneralButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Uses SecurityKey.None as its keyword. Inside the lambda, TabSection and MsgToken are
            // this object's members, read when the button is clicked.
            var btnSettingsDto = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.MemberGeneral,
                MenuText = MenuTextEnum.MemberGeneral,
                ItemImage = Images.MenuMemberGeneral20,
                MsgToken = MessageToken.Member,
                SecurityKeyword = SecurityKey.None,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };

            Initialize(btnSettingsDto);
        }
    }
}
