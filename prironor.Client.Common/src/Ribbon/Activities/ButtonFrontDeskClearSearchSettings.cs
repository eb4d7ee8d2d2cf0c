/*
 * Sets up a FrontDesk ribbon item with erase images that broadcasts a FrontDeskClearSearchMessage
 * with no token when clicked. It disables itself while unattended mode is reported active.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.FrontDesk;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Activities
{
  public class ButtonFrontDeskClearSearchSettings : MtRibbonMenuSettingsBase
  {
    public ButtonFrontDeskClearSearchSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // No security keyword is required, and the item is flagged as always displayed and
      // professional-only; these flags are handed to Initialize, and this class does not check
      // them itself.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuErase32,
        SmallImage = Images.MenuErase20,
        WorkspaceType = WorkspaceTypeEnum.FrontDesk,
        MenuText = MenuTextEnum.FrontDeskClearSearch, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new FrontDeskClearSearchMessage())
      };

      Initialize(settings);

      Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
    }

    private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
    {
      // The flag is inverted: an active unattended mode (IsActive true) turns the button off.
      MenuItem.Enabled = !msg.IsActive;
    }
  }
}
