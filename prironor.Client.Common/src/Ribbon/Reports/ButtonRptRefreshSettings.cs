/*
 * Builds the report refresh button, which sends ActionRefreshReportMessage without a token. It
 * sets no MsgToken or SecurityKeyword, leaving those at the DTO's starting values. Its
 * ReportLoadedStateMessage handler enables the button only while a report is reported as loaded.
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
    public class ButtonRptRefreshSettings : MtRibbonMenuSettingsBase
    {
        public ButtonRptRefreshSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.ReportViewer,
                MenuText = MenuTextEnum.RefreshReport,
                ItemImage = Images.MenuRefreshList32,
                SmallImage = Images.MenuRefreshList20,
                DisplayWhen = MenuDisplayEnum.Always,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionRefreshReportMessage())
            };

            Initialize(settings);

            Messenger.Default.Register<ReportLoadedStateMessage>(this, ProcessReportLoadedStateMessage);
        }

        private void ProcessReportLoadedStateMessage(ReportLoadedStateMessage msg)
        {
            // A false IsLoaded disables refresh, so the button cannot be used until a report has
            // loaded.
            MenuItem.Enabled = msg.IsLoaded;
        }
    }

}
