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
    /// <summary> CustomFields button settings for member maint menu.
    /// <para>All settings for a command bar button is managed 
    /// here and initialized into the CommandBarButton.</para>
    /// </summary>
    public class MemberCustomFieldsButtonSettings : MtCommandBarButtonSettingsBase
    {
        /// <summary>
        /// Opens the member Custom Fields tab. The button is gated by the custom-field security
        /// key.
        /// </summary>
        public MemberCustomFieldsButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            var buttonSettings = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.MbrCus,
                MenuText = MenuTextEnum.MemberCustomFields,
                ItemImage = Images.MenuCustomFields20,
                MsgToken = MessageToken.MemberMaint,
                SecurityKeyword = SecurityKey.MenuTabCustomField,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };
            Initialize(buttonSettings);
        }
    }
}
