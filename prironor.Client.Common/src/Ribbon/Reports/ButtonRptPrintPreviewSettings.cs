/*
 * Builds the print preview toggle for the report viewer workspace. ClickAction points at
 * HandleToggleClick, which reads the button's current ToggleState and sends
 * ActionPrintPreviewMessage with the result under MsgToken. After Initialize, the constructor
 * registers this instance for ReportLoadedStateMessage, and the handler copies IsLoaded into
 * MenuItem.Enabled.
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
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.Ribbon.Reports
{
    public class ButtonRptPrintPreviewSettings : MtRibbonMenuSettingsBase
    {
        public ButtonRptPrintPreviewSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.ReportViewer,
                MenuText = MenuTextEnum.PrintPreview,
                ItemImage = Images.MenuPrintPreview32,
                SmallImage = Images.MenuPrintPreview20,
                MsgToken = MessageToken.ReportViewerMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.NONE,

                ClickAction = HandleToggleClick
            };

            Initialize(settings);

            Messenger.Default.Register<ReportLoadedStateMessage>(this, ProcessReportLoadedStateMessage);
        }

        private void ProcessReportLoadedStateMessage(ReportLoadedStateMessage msg)
        {
            MenuItem.Enabled = msg.IsLoaded;
        }

        private void HandleToggleClick()
        {
            // on is true when the toggle reads Off as the action runs and false when it reads On.
            // The cast throws InvalidCastException if MenuItem is not a RadToggleButtonElement.
            var on = ((RadToggleButtonElement)MenuItem).ToggleState == ToggleState.Off;

            Messenger.Default.Send(new ActionPrintPreviewMessage(on), MsgToken);
        }
    }
}
