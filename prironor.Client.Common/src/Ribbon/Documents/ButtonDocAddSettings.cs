/*
 * Describes the add-document button of the occurrence detail form and passes that description to
 * the base class in one Initialize call. A click sends an ActionAddDocumentMessage through the
 * shared messenger.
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
  /// Ribbon button that adds a new attached document.
  /// </summary>
  public class ButtonDocAddSettings : MtRibbonMenuSettingsBase
  {
    /// <summary>
    /// Unlike the delete and page-setup buttons, this button registers no message handler, so
    /// nothing here changes its enabled state after Initialize.
    /// </summary>
    public ButtonDocAddSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // MsgToken is set to the document workspace, but the click lambda sends its message without
      // any token.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuAdd32,
        SmallImage = Images.MenuAdd20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        MsgToken = MessageToken.DocumentWorkspace,
        MenuText = MenuTextEnum.AddDocument, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionAddDocumentMessage())
      };

      // Settings must be complete before this call.
      Initialize(settings);
    }
  }
}
