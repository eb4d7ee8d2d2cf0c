/*
 * Configures the FrontDesk unattended-options ribbon item. A click broadcasts an
 * ActionUnattendedModeOptionsMessage with no token, and the item is enabled only while the latest
 * unattended state message reports the mode active.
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
  public class ButtonFrontDeskUnattendedOptionsSettings : MtRibbonMenuSettingsBase
  {
    public ButtonFrontDeskUnattendedOptionsSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // The item needs no security keyword and sets no message token; it is marked always
      // displayed and professional-only before going to Initialize.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuUnattendedSettings32,
        SmallImage = Images.MenuUnattendedSettings20,
        WorkspaceType = WorkspaceTypeEnum.FrontDesk,
        MenuText = MenuTextEnum.FrontDeskUnattendedOptions, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionUnattendedModeOptionsMessage())
      };

      Initialize(settings);

      Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
    }

    private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
    {
      // For example, IsActive false disables the options item, while true enables it.
      MenuItem.Enabled = msg.IsActive;
    }
  }
}
