/*
 * Builds the professional-only button that opens the list of user-defined reports. It is gated by
 * UdfReportsView and sends ActionOpenUdfReportListMessage without a token.
 */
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
    public class ButtonRptUdfReportListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonRptUdfReportListSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.ReportViewer,
                MenuText = MenuTextEnum.UdfReports,
                ItemImage = Images.MenuUdfReports32,
                SmallImage = Images.MenuUdfReports20,
                MsgToken = MessageToken.ReportViewerMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.UdfReportsView,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionOpenUdfReportListMessage())
            };

            // Unlike the print, preview, refresh and search buttons, this class does not subscribe
            // to ReportLoadedStateMessage. It therefore stays enabled whether or not a report is
            // loaded, unless other code changes it.
            Initialize(settings);
            // Nothing is selected in the report viewer, so the button is not left waiting for a row
            // selection.
            MenuItem.Enabled = true;
        }
    }
}
