/*
 * Defines a FrontDesk ribbon item with refresh-list images whose click sends a
 * FrontDeskRefreshActivityListMessage without a token. The item turns itself off for as long as
 * unattended mode is reported active.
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
  public class ButtonFrontDeskRefreshActivityListSettings : MtRibbonMenuSettingsBase
  {
    public ButtonFrontDeskRefreshActivityListSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // SecurityKey.None, MenuDisplayEnum.Always and IsProfessionalOnly go to Initialize together
      // with the images and text; this class checks none of them itself.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuRefreshList32,
        SmallImage = Images.MenuRefreshList20,
        WorkspaceType = WorkspaceTypeEnum.FrontDesk,
        MenuText = MenuTextEnum.FrontDeskRefreshActivityList, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new FrontDeskRefreshActivityListMessage())
      };

      Initialize(settings);

      Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
    }

    private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
    {
      // For example, a message with IsActive false sets Enabled to true.
      MenuItem.Enabled = !msg.IsActive;
    }
  }
}
