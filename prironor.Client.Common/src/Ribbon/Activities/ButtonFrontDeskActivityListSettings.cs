/*
 * Configures a FrontDesk ribbon item whose click sends an ActionExternalButtonClickRequest under
 * the activity-list token. After initialization it listens for unattended state messages and keeps
 * the item disabled while unattended mode is active.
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
  public class ButtonFrontDeskActivityListSettings : MtRibbonMenuSettingsBase
  {
    public ButtonFrontDeskActivityListSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // The click token comes from ButtonOpenActivityListSettings in the Home ribbon, so the
      // request is sent under that class's token.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        WorkspaceType = WorkspaceTypeEnum.FrontDesk, 
        MenuText = MenuTextEnum.ActivityList, 
        SecurityKeyword = SecurityKey.WIN_ACT_LIST,
        ClickAction = () => Messenger.Default.Send(new ActionExternalButtonClickRequest(), ButtonOpenActivityListSettings.ExternalRequestToken)
      };

      Initialize(settings);

      Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
    }

    private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
    {
      // IsActive true gives Enabled false, and IsActive false turns the item back on.
      MenuItem.Enabled = !msg.IsActive;
    }
  }
}
