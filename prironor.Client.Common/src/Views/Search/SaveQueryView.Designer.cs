namespace prironor.Client.Common.Views.Search
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;

    using prironor.Enum;
    using prironor.Client.Common.UserControls.Search;
    using prironor.Shared.CustomControls;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Base;
    using prironor.Shared.Services;
    using prironor.Shared.Results;

    [Export("SaveQueryView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SaveQueryView : ViewDialogBase
    {
        private System.ComponentModel.IContainer components = null;
        private prironor.Client.Common.UserControls.Search.SaveQueryUserControl ucSaveQuery;

        public SaveQueryView()
        {
            this.InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            if (!(viewDataParm is ViewDataSaveQueryDto viewData))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            var result = ucSaveQuery.Initialize(viewData, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            this.SetPrimaryUserControl(ucSaveQuery);
            this.SetOkCancelMode(OkCancelMode.PopupPersistDialog);
            this.LogOpenCloseEvent(EventLogArea.Posting, this.Text);
            return new Ok(); 
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.ucSaveQuery = new UserControls.Search.SaveQueryUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(68, 106);
            // 
            // ucSaveQuery
            // 
            this.ucSaveQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSaveQuery.Location = new System.Drawing.Point(1, 3);
            this.ucSaveQuery.Name = "ucSaveQuery";
            this.ucSaveQuery.Padding = new System.Windows.Forms.Padding(5);
            this.ucSaveQuery.Size = new System.Drawing.Size(307, 88);
            this.ucSaveQuery.TabIndex = 1;
            // 
            // SaveQueryView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(310, 144);
            this.Controls.Add(this.ucSaveQuery);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SaveQueryView";
            this.Text = "Save Query";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucSaveQuery, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
