/*
 * Builds the Reports tab entry for the report viewer workspace. It is gated by
 * ReportsTabVisibilityKey, and a click sends ActionOpenWorkspaceMessage carrying the instance's
 * ExportKey.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Reports
{
    public class TabReportsSettings : MtRibbonMenuSettingsBase
    {
        public TabReportsSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            // ExportKey inside the lambda is this object's member, read when the tab is clicked,
            // not the ViewExportKey value set in the DTO.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.ReportViewer,
                ViewExportKey = "ReportsView",
                MenuText = MenuTextEnum.Reports,
                SecurityKeyword = SecurityKey.ReportsTabVisibilityKey,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionOpenWorkspaceMessage(ExportKey))
            };

            Initialize(settings);
        }
    }

}
