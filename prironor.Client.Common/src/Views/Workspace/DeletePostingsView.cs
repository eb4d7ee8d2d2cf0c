/*
 * Shows a fixed-size popup dialog that wraps one DeletePostingsUserControl for bulk deletion of
 * postings. The composition container finds it as a Form under its string contract and, because it
 * is NonShared, builds a new instance for each request. InitializeForm checks that the view data
 * holds a list of WorkspaceListDto and a WorkspaceTypeEnum argument. It then hands that data and
 * the shared button bar to the control and makes the control primary. Last, it sets the title and
 * logs the open under the area that matches the workspace type.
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
    [Export("DeletePostingsView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DeletePostingsView : ViewDialogBase {
        #region ================================================== PRIVATE FIELDS

        private System.ComponentModel.IContainer components;
        private DeletePostingsUserControl ucMain;

        #endregion

        #region ================================================== CONTRUCTOR

        public DeletePostingsView() {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        #endregion

        #region ================================================== OVERRIDES

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {

            // *** Must check incoming parameters before calling base class.
            var dtoErr = viewDataParm as ViewDataTDto<List<WorkspaceListDto>>;
            // The as cast yields null both for a null argument and for any other ViewDataDto
            // subtype, and either case ends in an error result rather than an exception.
            if (dtoErr == null) {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            // The cast of Args[0] to WorkspaceTypeEnum further down depends on this check having
            // passed.
            if (!CheckArgs(dtoErr.Args, typeof(WorkspaceTypeEnum))) {
                return new AppErrorInvalidArg(Name, nameof(WorkspaceTypeEnum));
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);            

            // Setup this dialog's single UC
            var rslt = ucMain.Initialize(dtoErr, MainButtonBar);
            // When the control's setup fails, its own error is returned, so no primary control,
            // title or log entry is set.
            if (rslt.IsError) { return rslt; }

            // Set this dialog's Primary UC property
            SetPrimaryUserControl(ucMain);

            // Sets the dynamic window Title
            Text = MenuTextEnum.DeleteBulkPostings.Text;
            var wrkspType = (WorkspaceTypeEnum)dtoErr.Args[0];
            // A type outside these three cases logs nothing, yet the method still returns the
            // control's successful result.
            switch (wrkspType) {
                case WorkspaceTypeEnum.ByTransaction:
                    LogOpenCloseEvent(EventLogArea.TransWorkspaceViews, Text);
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

        private void InitializeComponent() {
            this.ucMain = new DeletePostingsUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new Point(227, 266);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucMain.Location = new Point(3, 3);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new Size(464, 254);
            this.ucMain.TabIndex = 1;
            // 
            // DeletePostingsView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(469, 301);
            this.Controls.Add(this.ucMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "DeletePostingsView";
            this.Text = "DeletePostingsView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
