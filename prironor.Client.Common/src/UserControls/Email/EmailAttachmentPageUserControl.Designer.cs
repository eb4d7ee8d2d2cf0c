namespace prironor.Client.Common.UserControls.Email
{
    partial class EmailAttachmentPageUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gvAttachments = new prironor.Shared.CustomControls.MtGrid();
            this.btnAdd = new prironor.Shared.CustomControls.MtImageButton();
            this.btnDelete = new prironor.Shared.CustomControls.MtImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttachments.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // gvAttachments
            // 
            this.gvAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvAttachments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvAttachments.Location = new System.Drawing.Point(10, 10);
            this.gvAttachments.MasterTemplate.AllowAddNewRow = false;
            this.gvAttachments.MasterTemplate.AllowDeleteRow = false;
            this.gvAttachments.MasterTemplate.AllowEditRow = false;
            this.gvAttachments.MasterTemplate.AutoGenerateColumns = false;
            this.gvAttachments.Name = "gvAttachments";
            this.gvAttachments.ShowGroupPanel = false;
            this.gvAttachments.Size = new System.Drawing.Size(799, 500);
            this.gvAttachments.TabIndex = 0;
            this.gvAttachments.ThemeName = "ControlDefault";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Location = new System.Drawing.Point(10, 518);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnAdd.Size = new System.Drawing.Size(27, 27);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.ThemeName = "ControlDefault";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Location = new System.Drawing.Point(39, 518);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDelete.Size = new System.Drawing.Size(27, 27);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.ThemeName = "ControlDefault";
            // 
            // EmailAttachmentPageUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gvAttachments);
            this.Name = "EmailAttachmentPageUserControl";
            this.Size = new System.Drawing.Size(819, 556);
            ((System.ComponentModel.ISupportInitialize)(this.gvAttachments.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtGrid gvAttachments;
        private prironor.Shared.CustomControls.MtImageButton btnAdd;
        private prironor.Shared.CustomControls.MtImageButton btnDelete;
    }
}
