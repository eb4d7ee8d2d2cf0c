/*
 * Configures the FrontDesk membership-list ribbon item, gated by the WIN_MEM_LIST keyword. A click
 * sends an ActionExternalButtonClickRequest under another class's token, and unattended mode being
 * active turns the item off.
 */
using prironor.Client.Common.Ribbon.Home;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.FrontDesk;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Activities
{
  public class ButtonFrontDeskMembershipListSettings : MtRibbonMenuSettingsBase
  {
    public ButtonFrontDeskMembershipListSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // Only the menu text, security keyword and click token differ from the activity and group
      // list items; the token belongs to ButtonOpenMembershipListSettings.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        WorkspaceType = WorkspaceTypeEnum.FrontDesk, 
        MenuText = MenuTextEnum.MembershipList, 
        SecurityKeyword = SecurityKey.WIN_MEM_LIST,
        ClickAction = () => Messenger.Default.Send(new ActionExternalButtonClickRequest(), ButtonOpenMembershipListSettings.ExternalRequestToken)
      };

      Initialize(settings);

      Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
    }

    private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
    {
      // For example, IsActive true sets Enabled to false.
      MenuItem.Enabled = !msg.IsActive;
    }
  }
}
