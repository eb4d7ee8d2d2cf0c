/*
 * Builds the report viewer's print button, which sends ActionPrintRecordMessage with MsgToken when
 * clicked. After Initialize, the constructor registers for ReportLoadedStateMessage, and the
 * handler copies IsLoaded into MenuItem.Enabled, so whether printing is available follows the
 * viewer's loaded state.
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

namespace prironor.Client.Common.Ribbon.Reports
{
    public class ButtonRptPrintSettings : MtRibbonMenuSettingsBase
    {
        public ButtonRptPrintSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.ReportViewer,
                MenuText = MenuTextEnum.PrintRecord,
                ItemImage = Images.MenuPrint32,
                SmallImage = Images.MenuPrint20,
                MsgToken = MessageToken.ReportViewerMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.NONE,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionPrintRecordMessage(), MsgToken)
            };

            Initialize(settings);

            Messenger.Default.Register<ReportLoadedStateMessage>(this, ProcessReportLoadedStateMessage);
        }

        private void ProcessReportLoadedStateMessage(ReportLoadedStateMessage msg)
        {
            // Until the first such message arrives, the button keeps whatever Enabled state
            // Initialize left it in.
            MenuItem.Enabled = msg.IsLoaded;
        }
    }
}
