/*
 * Sets up the page-setup ribbon item for the occurrence detail form. A click sends an
 * ActionDocumentPageSetupMessage under the inherited MsgToken, and the item's enabled state
 * follows DocumentCurrentChangedMessage notifications.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Documents
{
  public class ButtonDocPageSettings : MtRibbonMenuSettingsBase
  {
    public ButtonDocPageSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // MsgToken in the click lambda is the class member read at click time, not the
      // DocumentWorkspace value written into this DTO.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuDocumentSettings32,
        SmallImage = Images.MenuDocumentSettings20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        MsgToken = MessageToken.DocumentWorkspace,
        MenuText = MenuTextEnum.PageSetup, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionDocumentPageSetupMessage(), MsgToken)
      };

      Initialize(settings);

      Messenger.Default.Register<DocumentCurrentChangedMessage>(this, ProcessDocumentCurrentChangedMessage);
    }

    private void ProcessDocumentCurrentChangedMessage(DocumentCurrentChangedMessage msg)
    {
      // The item is enabled only when the message carries a non-null current document.
      MenuItem.Enabled = msg.CurrentDocument != null;
    }
  }
}
