/*
 * Sets up the FrontDesk unattended-exit ribbon item, which sends an
 * ActionUnattendedModeCloseMessage under the UnattendedModeAction token when clicked. Unlike the
 * regular FrontDesk buttons, it is enabled only after a message reports unattended mode active.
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
  public class ButtonFrontDeskUnattendedCloseSettings : MtRibbonMenuSettingsBase
  {
    public ButtonFrontDeskUnattendedCloseSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // As with the email button, the lambda's MsgToken resolves to the inherited member at click
      // time, not to the value written in this initializer.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      {
        ItemImage = Images.MenuExit32,
        SmallImage = Images.MenuExit20,
        WorkspaceType = WorkspaceTypeEnum.FrontDesk,
        MenuText = MenuTextEnum.FrontDeskUnattendedExit, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        MsgToken = MessageToken.UnattendedModeAction,
        ClickAction = () => Messenger.Default.Send(new ActionUnattendedModeCloseMessage(), MsgToken)
      };

      Initialize(settings);

      Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
    }

    private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
    {
      // The flag is not negated: IsActive true enables the exit item, and false disables it.
      MenuItem.Enabled = msg.IsActive;
    }
  }
}
