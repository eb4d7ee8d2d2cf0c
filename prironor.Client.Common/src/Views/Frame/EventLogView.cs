/*
 * Dialog that hosts the event log user control. The constructor builds the designer layout and
 * applies the resizable-dialog setup. InitializeForm then initializes the control and, on success,
 * sets close-only buttons, makes the control primary, titles the window and logs the opening under
 * the Miscellaneous area.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// This form is exported under "EventLogView" with a new instance per import. The log is only
    /// read and pruned here, so the dialog has no Save button.
    /// </summary>
    [Export("EventLogView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EventLogView : ViewDialogBase
    {
        #region Constructor

        public EventLogView()
        {
            // Must come first: it creates ucEventLog, which InitializeForm later uses.
            InitializeComponent();
            // The anchored log grid grows with the dialog; the designer MinimumSize sets its lower
            // bound.
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // If the log setup fails, the method returns before mode, title or logging are
            // applied.
            IResult result = ucEventLog.Initialize();
            if (result.IsError) return result;

            SetOkCancelMode(OkCancelMode.CloseOnly);
            SetPrimaryUserControl(ucEventLog);

            // Set before logging, because the log entry is given Text; this replaces the designer
            // caption.
            Text = "Event Log";
            LogOpenCloseEvent(EventLogArea.Miscellaneous, Text);

            return result;
        }

        #endregion Initialization

        #region Visual Studio generated Code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Anchored on all four sides, the 490x400 log control keeps its margins, so widening the
        /// dialog by 100 px widens it to 590 px.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucEventLog = new prironor.Client.Common.UserControls.Frame.EventLogUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(264, 411);
            // 
            // ucEventLog
            // 
            this.ucEventLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEventLog.Location = new System.Drawing.Point(2, 3);
            this.ucEventLog.Name = "ucEventLog";
            this.ucEventLog.Size = new System.Drawing.Size(490, 400);
            this.ucEventLog.TabIndex = 1;
            // 
            // EventLogView
            // 
            this.ClientSize = new System.Drawing.Size(494, 443);
            this.Controls.Add(this.ucEventLog);
            this.MinimumSize = new System.Drawing.Size(420, 300);
            this.Name = "EventLogView";
            this.Text = "EventLogView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucEventLog, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private prironor.Client.Common.UserControls.Frame.EventLogUserControl ucEventLog;

        #endregion
    }
}
