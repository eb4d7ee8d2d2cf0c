/*
 * Describes the documents tab of the occurrence detail form and passes it to the base class. A
 * click sends an ActionOpenWorkspaceMessage built from this object's ExportKey.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Documents
{
  /// <summary>
  /// Ribbon tab for the documents workspace. It carries no images and no display condition.
  /// </summary>
  public class TabDocumentsSettings : MtRibbonMenuSettingsBase
  {
    public TabDocumentsSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // ViewExportKey is the literal DocumentsView, while the click reads ExportKey from this
      // object at click time, not from this DTO. WIN_DOC_RPT is also the open-document button's
      // keyword.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        ViewExportKey = "DocumentsView",
        MenuText = MenuTextEnum.Documents, 
        SecurityKeyword = SecurityKey.WIN_DOC_RPT,
        ClickAction = () => Messenger.Default.Send(new ActionOpenWorkspaceMessage(ExportKey))
      };

      Initialize(settings);
    }
  }
}
