/*
 * Wraps one ToggleFlagUserControl in a fixed-size popup dialog titled from
 * MenuTextEnum.ToggleFlag, built fresh for each request to the ToggleFlagView contract. Setup runs
 * in a fixed order. First the view data must be a list of WorkspaceListDto with a
 * WorkspaceTypeEnum argument. Then the control is initialized with that data and the shared button
 * bar and registered as primary. Finally the title is set and the open is logged. A failure at any
 * step returns an error result and skips the steps after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Workspace {
    [Export("ToggleFlagView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ToggleFlagView : ViewDialogBase {
        #region ================================================== PRIVATE FIELDS

        private System.ComponentModel.IContainer components;
        private ToggleFlagUserControl ucMain;

        #endregion

        #region ================================================== CONTRUCTOR

        public ToggleFlagView() {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        #endregion

        #region ================================================== OVERRIDES

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {

            // *** Must check incoming parameters before calling base class.
            var dtoErr = viewDataParm as ViewDataTDto<List<WorkspaceListDto>>;
            // The type check comes first because every later step reads dtoErr, and a mismatch
            // returns an error that names this class.
            if (dtoErr == null) {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            if (!CheckArgs(dtoErr.Args, typeof(WorkspaceTypeEnum))) {
                return new AppErrorInvalidArg(Name, nameof(WorkspaceTypeEnum));
            }

            // Sets the button bar's OK/Cancel mode before the bar is handed to ucMain.
            SetOkCancelMode(OkCancelMode.PopupDialog);            

            // Setup this dialog's single UC
            var rslt = ucMain.Initialize(dtoErr, MainButtonBar);
            if (rslt.IsError) { return rslt; }

            // Set this dialog's Primary UC property
            SetPrimaryUserControl(ucMain);

            // Sets the dynamic window Title
            Text = MenuTextEnum.ToggleFlag.Text;
            // This cast relies on the CheckArgs test above, and the value selects which event-log
            // area records the open; values that match no case log nothing.
            var wrkspType = (WorkspaceTypeEnum)dtoErr.Args[0];
            switch (wrkspType) {
                case WorkspaceTypeEnum.ByTransaction:
                    LogOpenCloseEvent(EventLogArea.TransWorkspaceViews,Text);
                    break;
                case WorkspaceTypeEnum.ByPosting:
                    LogOpenCloseEvent(EventLogArea.PostingWorkspaceViews, Text);
                    break;
                case WorkspaceTypeEnum.ByAutoQuery:
                    LogOpenCloseEvent(EventLogArea.AutoQueryWorkspaceViews, Text);
                    break;
            }

            return rslt;

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ================================================== DESIGNER

        /// <summary>
        /// Anchoring on all four sides lets ucMain stretch with the form, though the fixed-dialog
        /// border keeps the form at 317 by 175.
        /// </summary>
        private void InitializeComponent() {
            this.ucMain = new ToggleFlagUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new Point(75, 137);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucMain.Location = new Point(3, 3);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new Size(312, 128);
            this.ucMain.TabIndex = 1;
            // 
            // ToggleFlagView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(317, 175);
            this.Controls.Add(this.ucMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ToggleFlagView";
            this.Text = "ToggleFlagView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
