/*
 * Describes the save-as button of the occurrence detail form and hands that description to the
 * base class. A click sends an ActionSaveAsRecordMessage through the shared messenger on this
 * object's MsgToken.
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
  /// Ribbon button that saves the current document under a new name.
  /// </summary>
  public class ButtonDocSaveAsSettings : MtRibbonMenuSettingsBase
  {
    /// <summary>
    /// The base constructor gets the rights service and the item before any settings are built.
    /// </summary>
    public ButtonDocSaveAsSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // The lambda's MsgToken belongs to this object, not to the DTO under construction, and it is
      // read at each click rather than captured here.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuSaveAs32,
        SmallImage = Images.MenuSaveAs20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm ,
        MsgToken = MessageToken.DocumentWorkspace,
        MenuText = MenuTextEnum.SaveChangesAs, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionSaveAsRecordMessage(), MsgToken)
      };

      // Settings must be complete before this call.
      Initialize(settings);
    }
  }
}
