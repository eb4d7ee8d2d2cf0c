/*
 * Configures the delete-document ribbon item for the occurrence detail form. A click broadcasts an
 * ActionDeleteDocumentMessage, and each DocumentCurrentChangedMessage resets the item's enabled
 * state from whether a current document is set.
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
  public class ButtonDocDeleteSettings : MtRibbonMenuSettingsBase
  {
    public ButtonDocDeleteSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // MsgToken is set to DocumentWorkspace here, but the click sends its message without passing
      // a token.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      {
        ItemImage = Images.MenuDelete32,
        SmallImage = Images.MenuDelete20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        MenuText = MenuTextEnum.DeleteDocument,
        SecurityKeyword = SecurityKey.None,
        MsgToken = MessageToken.DocumentWorkspace,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionDeleteDocumentMessage())
      };

      Initialize(settings);

      Messenger.Default.Register<DocumentCurrentChangedMessage>(this, ProcessDocumentCurrentChangedMessage);
    }

    private void ProcessDocumentCurrentChangedMessage(DocumentCurrentChangedMessage msg)
    {
      // A null CurrentDocument disables the item; any non-null document enables it.
      MenuItem.Enabled = msg.CurrentDocument != null;
    }
  }
}
