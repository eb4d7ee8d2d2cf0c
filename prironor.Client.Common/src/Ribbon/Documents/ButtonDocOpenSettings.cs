/*
 * Configures the open-document ribbon item for the occurrence detail form, gated by the
 * WIN_DOC_RPT security keyword. A click broadcasts an ActionOpenDocumentMessage built with false
 * and sent with no token.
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
  public class ButtonDocOpenSettings : MtRibbonMenuSettingsBase
  {
    public ButtonDocOpenSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuOpenDocument32,
        SmallImage = Images.MenuOpenDocument20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        MenuText = MenuTextEnum.OpenDocument, 
        SecurityKeyword = SecurityKey.WIN_DOC_RPT,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionOpenDocumentMessage(false))
      };

      // No messenger handler is registered, so this class never changes the item's enabled state
      // after Initialize.
      Initialize(settings);
    }
  }
}
