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
    /// <summary> Files button settings for member maint menu.
    /// <para>All settings for a command bar button is managed 
    /// here and initialized into the CommandBarButton.</para>
    /// </summary>
    public class MemberFilesButtonSettings : MtCommandBarButtonSettingsBase
    {
        /// <summary>
        /// Opens the member Files tab. The button is gated by the associated-files security key.
        /// </summary>
        public MemberFilesButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            var buttonSettings = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.MbrFile,
                MenuText = MenuTextEnum.Files,
                ItemImage = Images.MenuAssociatedFiles20,
                MsgToken = MessageToken.MemberMaint,
                SecurityKeyword = SecurityKey.MenuTabAssociatedFiles,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };
            Initialize(buttonSettings);
        }
    }
}
