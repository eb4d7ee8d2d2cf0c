/*
 * Hosts the main reports workspace as a Form exported under "ReportsView", with a new instance per
 * request. The constructor subscribes to report-loaded messages, which retitle the window, and
 * wires keyboard shortcuts. InitializeForm runs in a fixed order: security check, workspace
 * registration, main user control setup, then open-event logging. A failure at any step returns at
 * once, so later steps never run.
 */
using System;
using System.Windows.Forms;
using prironor.Client.Reports.UserControls;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Results;

namespace prironor.Client.Reports.Views
{
    [System.ComponentModel.Composition.Export("ReportsView", typeof(Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(
        System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class ReportsView : WorkspaceViewBase
    {
        public ReportsView()
        {
            InitializeComponent();
            // The form itself is the registered recipient; each loaded report's name goes into the
            // title.
            Messenger.Default.Register<ReportLoadedStateMessage>(this, ProcessReportLoadedStateMessage);
            // The form sees the keys first, whichever control has the focus.
            KeyPreview = true;
            KeyDown += ReportsView_KeyDown;
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs,
            ViewDataDto viewDataParm)
        {
            // Without the reports permission the form returns SecurityFail before registering the
            // workspace or touching the user control.
            if (!SecuritySvc.CheckAllowed(SecurityKey.ReportsProd, true))
            {
                return new SecurityFail(null);
            }

            SetWorkspaceInfo(WorkspaceTypeEnum.Reports, MessageToken.Reports);

            // Errors from the user control are returned unchanged, which also skips the open-event
            // log.
            var result = ucMain.Initialize();

            if (result.IsError)
            {
                return result;
            }

            LogOpenCloseEvent(EventLogArea.Reports, Text);
            Log.Debug($"Reports View InitializeForm completed.");

            return new Ok();
        }

        private void ProcessReportLoadedStateMessage(ReportLoadedStateMessage msg)
        {
            // A report named "Sales" gives the title "Reports - Sales".
            Text = $"Reports - {msg.ReportName}";
        }

        private void ReportsView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F12 opens report inspection; Ctrl+Shift+B broadcasts a detail-border
            // toggle on the token the report viewer's commands use.
            if (e.Control && e.Shift && e.KeyCode == Keys.F12)
            {
                ucMain.ReportSpy();
            } 
            else if (e.Control && e.Shift && e.KeyCode == Keys.B)
            {
                Messenger.Default.Send(new ActionShowDetailBordersMessage(), MessageToken.ReportViewerMenu);
            }
        }
    }
}
