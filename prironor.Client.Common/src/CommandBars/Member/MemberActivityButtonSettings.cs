/*
 * Sets up the activities button on the member maintenance command bar. The constructor fills one
 * settings DTO and passes it to the base class. The button is marked professional-only. A click
 * sends an ActionOpenTabMessage for the tab section through the default messenger under the
 * message token.
 */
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
    /// <summary> Activity button settings for member maint menu.
    /// <para>All settings for a command bar button is managed 
    /// here and initialized into the CommandBarButton.</para>
    /// </summary>
    public class MemberActivityButtonSettings : MtCommandBarButtonSettingsBase
    {
        public MemberActivityButtonSettings(ISecurityService securitySvc, IMtCommandBarButton button) : base(securitySvc, button)
        {
            // Inside ClickAction, TabSection and MsgToken bind to this object's inherited members,
            // not to the DTO being built here, and they are read when the click runs rather than
            // now.
            var buttonSettings = new CommandBarButtonSettingsDto
            {
                TabSection = TabSectionEnum.MbrAct,
                MenuText = MenuTextEnum.MemberActivities,
                ItemImage = Images.MenuActivities20,
                MsgToken = MessageToken.MemberMaint,
                SecurityKeyword = SecurityKey.MenuTabActivities,
                IsProfessionalOnly = true,
                ClickAction = () => { Messenger.Default.Send(new ActionOpenTabMessage(TabSection), MsgToken); }
            };
            // Called only after the DTO is complete, so the base class receives every setting in
            // one step.
            Initialize(buttonSettings);
        }
    }
}
