/*
 * Configures the FrontDesk email-send ribbon item. Clicking sends an ActionEmailSendMessage under
 * a token, access is tied to the DO_SEND_EMAIL security keyword, and the item is disabled while
 * unattended mode is active.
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
  public class ButtonFrontDeskSendEmailSettings : MtRibbonMenuSettingsBase
  {
    public ButtonFrontDeskSendEmailSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // Inside this object initializer, the lambda's MsgToken names the inherited member, not the
      // DTO property. It is read when the item is clicked, which comes after the constructor and
      // Initialize have run.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      {
        ItemImage = Images.MenuEmailSend32,
        SmallImage = Images.MenuEmailSend20,
        WorkspaceType = WorkspaceTypeEnum.FrontDesk,
        MsgToken = MessageToken.FrontDeskWorkspace,
        MenuText = MenuTextEnum.EmailSend, 
        SecurityKeyword = SecurityKey.DO_SEND_EMAIL,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionEmailSendMessage(), MsgToken)
      };

      Initialize(settings);

      Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, ProcessUnattendedModeActiveStateChangedMessage);
    }

    private void ProcessUnattendedModeActiveStateChangedMessage(UnattendedModeActiveStateChangedMessage msg)
    {
      // The item is disabled while unattended mode is active.
      MenuItem.Enabled = !msg.IsActive;
    }
  }
}
