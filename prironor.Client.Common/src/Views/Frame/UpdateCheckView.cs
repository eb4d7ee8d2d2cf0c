using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Frame;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// Shows the installed and the newest available version, opened by CheckForUpdatesMessage.
    /// Nothing is edited, so the dialog offers only Close.
    /// </summary>
    [Export("UpdateCheckView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class UpdateCheckView : ViewDialogBase
    {
        public UpdateCheckView()
        {
            InitializeComponent();

            ControlModService.SetFixedDialogView(this);
        }

        /// <summary>
        /// Without an internet connection the user control returns Cancel and the dialog is not
        /// shown.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var result = ucUpdateCheck.Initialize();
            if (result.IsError)
            {
                return result;
            }

            Text = "Check for Updates";

            SetPrimaryUserControl(ucUpdateCheck);
            SetOkCancelMode(OkCancelMode.CloseOnly);
            LogOpenCloseEvent(EventLogArea.Frame, Text);

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucUpdateCheck = new prironor.Client.Common.UserControls.Frame.UpdateCheckUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(55, 278);
            // 
            // ucUpdateCheck
            // 
            this.ucUpdateCheck.Location = new System.Drawing.Point(0, 0);
            this.ucUpdateCheck.Name = "ucUpdateCheck";
            this.ucUpdateCheck.Size = new System.Drawing.Size(285, 272);
            this.ucUpdateCheck.TabIndex = 1;
            // 
            // UpdateCheckView
            // 
            this.ClientSize = new System.Drawing.Size(289, 310);
            this.Controls.Add(this.ucUpdateCheck);
            this.Name = "UpdateCheckView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucUpdateCheck, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private UpdateCheckUserControl ucUpdateCheck;
    }
}
