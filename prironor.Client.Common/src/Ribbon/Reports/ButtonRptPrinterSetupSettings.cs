using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Reports
{
    /// <summary>
    /// Opens printer setup. It carries no loaded-state handling, so it is available whether or not
    /// a report is loaded.
    /// </summary>
    public class ButtonRptPrinterSetupSettings : MtRibbonMenuSettingsBase
    {
        public ButtonRptPrinterSetupSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.ReportViewer,
                MenuText = MenuTextEnum.PrinterSetup,
                ItemImage = Images.MenuPrintSetup32,
                SmallImage = Images.MenuPrintSetup20,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.CanPrintThroughRibbonButtons,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionPrinterSetupMessage())
            };

            // CanPrintThroughRibbonButtons gates only this setup button. The print and preview
            // buttons use NONE (no check) instead.
            Initialize(settings);
            // Nothing is selected in the report viewer, so the button is not left waiting for a row
            // selection.
            MenuItem.Enabled = true;
        }
    }
}
