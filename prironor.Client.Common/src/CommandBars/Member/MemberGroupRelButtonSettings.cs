using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.CommandBars.Member
{
    /// <summary> Member groups button settings for member maint menu.
    /// <para>All settings for a command bar button is managed 
    /// here and initialized into the CommandBarButton.</para>
    /// </summary>
    public class MemberGroupRelButtonSettings : MtCommandBarButtonSettingsBase
    {
        /// <summary>
        /// Opens the member Groups tab. The button is gated by the member-groups security key.
        /// </summary>
        public MemberGroupRelButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            var buttonSettings = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.MbrGrp,
                MenuText = MenuTextEnum.MemberGroupRels,
                ItemImage = Images.MenuAssociateGroups20,
                MsgToken = MessageToken.MemberMaint,
                SecurityKeyword = SecurityKey.MenuTabMemberGroups,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };
            Initialize(buttonSettings);
        }
    }
}
