namespace prironor.Client.Members.UserControls
{
    partial class MemberCommentsUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberCommentsUserControl));
            this.photoUserControl1 = new prironor.Client.Common.UserControls.Photo.PhotoUserControl();
            this.btnDateStamp = new prironor.Shared.UserControls.InsertDateStampButton();
            this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.lblComments = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnDateStamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            this.SuspendLayout();
            // 
            // photoUserControl1
            // 
            this.photoUserControl1.Location = new System.Drawing.Point(166, 0);
            this.photoUserControl1.Name = "photoUserControl1";
            this.photoUserControl1.Size = new System.Drawing.Size(133, 188);
            this.photoUserControl1.TabIndex = 0;
            // 
            // btnDateStamp
            // 
            this.btnDateStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDateStamp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDateStamp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDateStamp.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDateStamp.Image = ((System.Drawing.Image)(resources.GetObject("btnDateStamp.Image")));
            this.btnDateStamp.Location = new System.Drawing.Point(274, 379);
            this.btnDateStamp.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDateStamp.Name = "btnDateStamp";
            this.btnDateStamp.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDateStamp.Size = new System.Drawing.Size(22, 22);
            this.btnDateStamp.TabIndex = 175;
            this.btnDateStamp.Text = "insertDateStampButton1";
            this.btnDateStamp.ThemeName = "ControlDefault";
            this.btnDateStamp.ToolTipText = "";
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(274, 405);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 176;
            this.btnStoredComments.Text = "loadStoredCommentButton1";
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(3, 3);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(90, 20);
            this.lblComments.TabIndex = 177;
            this.lblComments.Text = "Comments";
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbComments.Disabled = false;
            this.tbComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(3, 29);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(267, 400);
            this.tbComments.TabIndex = 174;
            this.tbComments.ThemeName = "ControlDefault";
            this.tbComments.ToolTipText = null;
            // 
            // MemberCommentsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.btnDateStamp);
            this.Controls.Add(this.btnStoredComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.tbComments);
            this.Name = "MemberCommentsUserControl";
            this.Size = new System.Drawing.Size(307, 432);
            ((System.ComponentModel.ISupportInitialize)(this.btnDateStamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Client.Common.UserControls.Photo.PhotoUserControl photoUserControl1;
        private prironor.Shared.UserControls.InsertDateStampButton btnDateStamp;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComments;
        private prironor.Shared.CustomControls.MtLabelTitle lblComments;
        private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
    }
}
