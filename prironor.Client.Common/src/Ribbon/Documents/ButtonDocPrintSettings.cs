/*
 * Configures the print ribbon item for the occurrence detail form; on click it sends an
 * ActionPrintRecordMessage under the inherited MsgToken.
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
  public class ButtonDocPrintSettings : MtRibbonMenuSettingsBase
  {
    public ButtonDocPrintSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuPrint32,
        SmallImage = Images.MenuPrint20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        MsgToken = MessageToken.DocumentWorkspace,
        MenuText = MenuTextEnum.PrintRecord, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionPrintRecordMessage(), MsgToken)
      };

      // Unlike the page-setup button, no handler ties this item to the current document, so this
      // class leaves its enabled state as Initialize sets it.
      Initialize(settings);
    }
  }
}
