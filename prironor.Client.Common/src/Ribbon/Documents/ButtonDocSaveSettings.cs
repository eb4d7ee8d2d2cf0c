/*
 * Describes the save-changes button of the occurrence detail form and passes that description to
 * the base class. A click sends an ActionSaveRecordMessage through the shared messenger, tagged
 * with this object's MsgToken.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Documents
{
  /// <summary>
  /// Ribbon button that saves changes to the current document.
  /// </summary>
  public class ButtonDocSaveSettings : MtRibbonMenuSettingsBase
  {
    public ButtonDocSaveSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // This has the same shape as the save-as button: only the text, images and message type
      // differ. Both set the DocumentWorkspace token and SecurityKey.None.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuSave32,
        SmallImage = Images.MenuSave20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        MsgToken = MessageToken.DocumentWorkspace,
        MenuText = MenuTextEnum.SaveChanges, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionSaveRecordMessage(), MsgToken)
      };

      // Settings must be complete before this call.
      Initialize(settings);
    }
  }
}
