/*
 * Front Desk workspace form, laid out in code by the constructor: a single FrontDeskUserControl
 * fills a 1000×596 client area. The InitializeForm override refuses to open without FrontDesk
 * access, registers the workspace type and message token, initialises the control, and only then
 * logs the open under the window text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.UserControls.FrontDesk;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.Views
{
    /// <summary>
    /// The Front Desk workspace (Professional edition), opened from its ribbon tab as the list
    /// workspaces are. NonShared gives every request a new form.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared), Export("ActivityFrontDeskView", typeof(Form))]
    public class ActivityFrontDeskView : WorkspaceViewBase
    {
        private FrontDeskUserControl ucFrontDesk;

        public ActivityFrontDeskView()
        {
            // The control is docked to fill the whole client area, so it takes every later size
            // change of the form.
            ucFrontDesk = new FrontDeskUserControl { Dock = DockStyle.Fill, Name = "ucFrontDesk", TabIndex = 3 };
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1000, 596);
            Controls.Add(ucFrontDesk);
            Name = "ActivityFrontDeskView";
            Text = "Front Desk";
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The security check comes first, as in every workspace.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            if (!SecuritySvc.CheckAllowed(SecurityKey.FrontDesk, true)) return new SecurityFail(null);

            SetWorkspaceInfo(WorkspaceTypeEnum.FrontDesk, MessageToken.FrontDeskWorkspace);

            // An error from the front-desk control is returned unchanged, so a form that failed to
            // initialise never logs its opening.
            var result = ucFrontDesk.Initialize();
            if (result.IsError)
                return result;

            // Text is "Front Desk", set in the constructor, so that is the name written to the
            // event log.
            LogOpenCloseEvent(EventLogArea.FrontDesk, Text);
            return new Ok();
        }
    }
}
