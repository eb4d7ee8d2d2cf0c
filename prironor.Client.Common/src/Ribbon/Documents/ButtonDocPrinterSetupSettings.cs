/*
 * Describes the printer-setup button of the occurrence detail form and hands that description to
 * the base class. A click sends an ActionPrinterSetupMessage through the shared messenger.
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
  /// Ribbon button that opens printer setup for the document workspace.
  /// </summary>
  public class ButtonDocPrinterSetupSettings : MtRibbonMenuSettingsBase
  {
    /// <summary>
    /// No handlers are registered, so Initialize is the only setup this item gets here.
    /// </summary>
    public ButtonDocPrinterSetupSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
    {
      // No MsgToken is set here, and the click sends without a token, unlike the save and print
      // buttons, which pass MsgToken when they send.
      RibbonMenuSettingsDto settings = new RibbonMenuSettingsDto
      { 
        ItemImage = Images.MenuPrintSetup32,
        SmallImage = Images.MenuPrintSetup20,
        WorkspaceType = WorkspaceTypeEnum.FdOccurrenceDetailForm,
        MenuText = MenuTextEnum.PrinterSetup, 
        SecurityKeyword = SecurityKey.None,
        DisplayWhen = MenuDisplayEnum.Always,
        IsProfessionalOnly = true,
        ClickAction = () => Messenger.Default.Send(new ActionPrinterSetupMessage())
      };

      // Settings must be complete before this call.
      Initialize(settings);
    }
  }
}
