/*
 * Sets up the show-fields ribbon item for the occurrence detail form. When clicked, it sends an
 * ActionInsertFieldMessage under the inherited MsgToken, and it takes its enabled state directly
 * from ShowFieldsStateChangeMessage notifications.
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
  public class ButtonDocFieldsSettings : MtRibbonMenuSettingsBase
  {
    public ButtonDocFieldsSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // Registration happens before Initialize here, while the sibling buttons register
      // afterwards, so the handler already exists during base initialization.
      Messenger.Default.Register<ShowFieldsStateChangeMessage>(this, ProcessShowFieldsStateChangeMessage);

      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuInsertField32,
        SmallImage = Images.MenuInsertField20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        MenuText = MenuTextEnum.ShowDocumentFields,
        SecurityKeyword = SecurityKey.None,
        MsgToken = MessageToken.DocumentWorkspace,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionInsertFieldMessage(), MsgToken)
      };

      Initialize(settings);
    }

    private void ProcessShowFieldsStateChangeMessage(ShowFieldsStateChangeMessage msg)
    {
      // There is no inversion: IsEnabled is copied straight onto the item.
      MenuItem.Enabled = msg.IsEnabled;
    }
  }
}
