/*
 * Configures the FrontDesk unattended not-found-log ribbon item. A click broadcasts an
 * ActionUnattendedModeNfLogMessage with no token, and the item's enabled state follows unattended
 * mode, on while it is reported active.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.FrontDesk;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Activities
{
  public class ButtonFrontDeskUnattendedNotFoundLogSettings : MtRibbonMenuSettingsBase
  {
    public ButtonFrontDeskUnattendedNotFoundLogSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // No security keyword or message token is set; the images, text, workspace and the
      // always-displayed, professional-only flags are handed to Initialize.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuUnattendedNotFoundLog32,
        SmallImage = Images.MenuUnattendedNotFoundLog20,
        WorkspaceType = WorkspaceTypeEnum.FrontDesk,
        MenuText = MenuTextEnum.FrontDeskUnattendedNotFoundLog, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionUnattendedModeNfLogMessage())
      };

      Initialize(settings);

      Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
    }

    private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
    {
      // IsActive true turns the item on, and false turns it off, the reverse of the regular
      // FrontDesk buttons.
      MenuItem.Enabled = msg.IsActive;
    }
  }
}
