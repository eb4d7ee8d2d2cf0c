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
    /// <summary> FriendFamily button settings for member maint menu.
    /// <para>All settings for a command bar button is managed 
    /// here and initialized into the CommandBarButton.</para>
    /// </summary>
    public class MemberFriendFamilyButtonSettings : MtCommandBarButtonSettingsBase
    {
        /// <summary>
        /// Opens the friends-and-family (MbrPer) tab. The button is gated by the friends-and-family
        /// security key.
        /// </summary>
        public MemberFriendFamilyButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            var buttonSettings = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.MbrPer,
                MenuText = MenuTextEnum.MemberPersons,
                ItemImage = Images.MenuFriendFamily20,
                MsgToken = MessageToken.MemberMaint,
                SecurityKeyword = SecurityKey.MenuTabFriendsAndFamily,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };
            Initialize(buttonSettings);
        }
    }
}
