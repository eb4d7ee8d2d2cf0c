/*
 * Shows a fixed-size popup dialog that wraps one ExportGridUserControl, which collects choices for
 * exporting a grid. The container creates a new instance for each request to the ExportGridView
 * contract. InitializeForm accepts only view data carrying an ExportGridDto and passes it, with
 * the shared button bar, to the control. It then makes that control primary, sets the title and
 * logs the open under the ExportGridView area.
 */
using System;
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
    [Export("ExportGridView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ExportGridView : ViewDialogBase {
        #region ================================================== PRIVATE FIELDS

        private System.ComponentModel.IContainer components;
        private ExportGridUserControl ucMain;

        #endregion

        #region ================================================== CONTRUCTOR

        public ExportGridView() {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        #endregion

        #region ================================================== OVERRIDES

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {

            // *** Must check incoming parameters before calling base class.
            var dtoErr = viewDataParm as ViewDataTDto<ExportGridDto>;
            // Only the type of the view data is checked here, and unlike the workspace dialogs no
            // Args are required.
            if (dtoErr == null) {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // Save keeps the choices and closes with OK, which starts the export; Cancel closes
            // without exporting.
            SetOkCancelMode(OkCancelMode.PopupDialog);

            // Setup this dialog's single UC
            var rslt = ucMain.Initialize(dtoErr, MainButtonBar);
            // On error the control's result goes back unchanged, and the window title stays at the
            // designer placeholder.
            if (rslt.IsError) { return rslt; }

            // Set this dialog's Primary UC property
            SetPrimaryUserControl(ucMain);

            // Sets the dynamic window Title
            Text = MenuTextEnum.ExportList.Text;
            LogOpenCloseEvent(EventLogArea.ExportGridView, Text);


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
        /// Moving the button bar and then ucMain to child index 0 leaves ucMain frontmost in the
        /// z-order.
        /// </summary>
        private void InitializeComponent() {
            this.ucMain = new ExportGridUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new Point(46, 82);
            // 
            // ucMain
            // 
            this.ucMain.Location = new Point(3, 7);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new Size(282, 61);
            this.ucMain.TabIndex = 1;
            // 
            // ExportGridView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(288, 120);
            this.Controls.Add(this.ucMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ExportGridView";
            this.Text = "ExportGridView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
