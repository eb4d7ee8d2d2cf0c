namespace prironor.Client.Members.UserControls {
    partial class MemberPrivateFieldsUserControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberPrivateFieldsUserControl));
            this.tbPrivate01 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPrivate02 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPrivate03 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPrivate04 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPrivate05 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPrivate06 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPrivate07 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPrivate08 = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblPrivate01 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblPrivate02 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblPrivate03 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblPrivate04 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblPrivate05 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblPrivate06 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblPrivate07 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblPrivate08 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblComments = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.btnDateStamp = new prironor.Shared.UserControls.InsertDateStampButton();
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDateStamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPrivate01
            // 
            this.tbPrivate01.Disabled = false;
            this.tbPrivate01.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrivate01.IsReadOnlyMt = false;
            this.tbPrivate01.Location = new System.Drawing.Point(13, 23);
            this.tbPrivate01.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbPrivate01.MaxLength = 100;
            this.tbPrivate01.Name = "tbPrivate01";
            this.tbPrivate01.ShowNullText = true;
            this.tbPrivate01.Size = new System.Drawing.Size(275, 20);
            this.tbPrivate01.TabIndex = 0;
            this.tbPrivate01.ThemeName = "ControlDefault";
            this.tbPrivate01.ToolTipText = null;
            // 
            // tbPrivate02
            // 
            this.tbPrivate02.Disabled = false;
            this.tbPrivate02.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrivate02.IsReadOnlyMt = false;
            this.tbPrivate02.Location = new System.Drawing.Point(13, 67);
            this.tbPrivate02.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbPrivate02.MaxLength = 100;
            this.tbPrivate02.Name = "tbPrivate02";
            this.tbPrivate02.ShowNullText = true;
            this.tbPrivate02.Size = new System.Drawing.Size(275, 20);
            this.tbPrivate02.TabIndex = 1;
            this.tbPrivate02.ThemeName = "ControlDefault";
            this.tbPrivate02.ToolTipText = null;
            // 
            // tbPrivate03
            // 
            this.tbPrivate03.Disabled = false;
            this.tbPrivate03.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrivate03.IsReadOnlyMt = false;
            this.tbPrivate03.Location = new System.Drawing.Point(13, 109);
            this.tbPrivate03.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbPrivate03.MaxLength = 100;
            this.tbPrivate03.Name = "tbPrivate03";
            this.tbPrivate03.ShowNullText = true;
            this.tbPrivate03.Size = new System.Drawing.Size(275, 20);
            this.tbPrivate03.TabIndex = 2;
            this.tbPrivate03.ThemeName = "ControlDefault";
            this.tbPrivate03.ToolTipText = null;
            // 
            // tbPrivate04
            // 
            this.tbPrivate04.Disabled = false;
            this.tbPrivate04.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrivate04.IsReadOnlyMt = false;
            this.tbPrivate04.Location = new System.Drawing.Point(13, 153);
            this.tbPrivate04.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbPrivate04.MaxLength = 100;
            this.tbPrivate04.Name = "tbPrivate04";
            this.tbPrivate04.ShowNullText = true;
            this.tbPrivate04.Size = new System.Drawing.Size(275, 20);
            this.tbPrivate04.TabIndex = 3;
            this.tbPrivate04.ThemeName = "ControlDefault";
            this.tbPrivate04.ToolTipText = null;
            // 
            // tbPrivate05
            // 
            this.tbPrivate05.Disabled = false;
            this.tbPrivate05.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrivate05.IsReadOnlyMt = false;
            this.tbPrivate05.Location = new System.Drawing.Point(13, 197);
            this.tbPrivate05.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbPrivate05.MaxLength = 100;
            this.tbPrivate05.Name = "tbPrivate05";
            this.tbPrivate05.ShowNullText = true;
            this.tbPrivate05.Size = new System.Drawing.Size(275, 20);
            this.tbPrivate05.TabIndex = 4;
            this.tbPrivate05.ThemeName = "ControlDefault";
            this.tbPrivate05.ToolTipText = null;
            // 
            // tbPrivate06
            // 
            this.tbPrivate06.Disabled = false;
            this.tbPrivate06.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrivate06.IsReadOnlyMt = false;
            this.tbPrivate06.Location = new System.Drawing.Point(13, 241);
            this.tbPrivate06.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbPrivate06.MaxLength = 100;
            this.tbPrivate06.Name = "tbPrivate06";
            this.tbPrivate06.ShowNullText = true;
            this.tbPrivate06.Size = new System.Drawing.Size(275, 20);
            this.tbPrivate06.TabIndex = 5;
            this.tbPrivate06.ThemeName = "ControlDefault";
            this.tbPrivate06.ToolTipText = null;
            // 
            // tbPrivate07
            // 
            this.tbPrivate07.Disabled = false;
            this.tbPrivate07.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrivate07.IsReadOnlyMt = false;
            this.tbPrivate07.Location = new System.Drawing.Point(13, 286);
            this.tbPrivate07.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbPrivate07.MaxLength = 100;
            this.tbPrivate07.Name = "tbPrivate07";
            this.tbPrivate07.ShowNullText = true;
            this.tbPrivate07.Size = new System.Drawing.Size(275, 20);
            this.tbPrivate07.TabIndex = 6;
            this.tbPrivate07.ThemeName = "ControlDefault";
            this.tbPrivate07.ToolTipText = null;
            // 
            // tbPrivate08
            // 
            this.tbPrivate08.Disabled = false;
            this.tbPrivate08.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPrivate08.IsReadOnlyMt = false;
            this.tbPrivate08.Location = new System.Drawing.Point(13, 331);
            this.tbPrivate08.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbPrivate08.MaxLength = 100;
            this.tbPrivate08.Name = "tbPrivate08";
            this.tbPrivate08.ShowNullText = true;
            this.tbPrivate08.Size = new System.Drawing.Size(275, 20);
            this.tbPrivate08.TabIndex = 7;
            this.tbPrivate08.ThemeName = "ControlDefault";
            this.tbPrivate08.ToolTipText = null;
            // 
            // lblPrivate01
            // 
            this.lblPrivate01.AutoSize = false;
            this.lblPrivate01.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivate01.ForeColor = System.Drawing.Color.Black;
            this.lblPrivate01.Location = new System.Drawing.Point(13, 3);
            this.lblPrivate01.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPrivate01.Name = "lblPrivate01";
            this.lblPrivate01.Size = new System.Drawing.Size(272, 20);
            this.lblPrivate01.TabIndex = 11;
            this.lblPrivate01.Text = "Private Field 01";
            this.lblPrivate01.ThemeName = "ControlDefault";
            this.lblPrivate01.ToolTipText = null;
            // 
            // lblPrivate02
            // 
            this.lblPrivate02.AutoSize = false;
            this.lblPrivate02.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivate02.ForeColor = System.Drawing.Color.Black;
            this.lblPrivate02.Location = new System.Drawing.Point(13, 45);
            this.lblPrivate02.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPrivate02.Name = "lblPrivate02";
            this.lblPrivate02.Size = new System.Drawing.Size(272, 20);
            this.lblPrivate02.TabIndex = 12;
            this.lblPrivate02.Text = "Private Field 02";
            this.lblPrivate02.ThemeName = "ControlDefault";
            this.lblPrivate02.ToolTipText = null;
            // 
            // lblPrivate03
            // 
            this.lblPrivate03.AutoSize = false;
            this.lblPrivate03.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivate03.ForeColor = System.Drawing.Color.Black;
            this.lblPrivate03.Location = new System.Drawing.Point(13, 89);
            this.lblPrivate03.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPrivate03.Name = "lblPrivate03";
            this.lblPrivate03.Size = new System.Drawing.Size(272, 20);
            this.lblPrivate03.TabIndex = 13;
            this.lblPrivate03.Text = "Private Field 03";
            this.lblPrivate03.ThemeName = "ControlDefault";
            this.lblPrivate03.ToolTipText = null;
            // 
            // lblPrivate04
            // 
            this.lblPrivate04.AutoSize = false;
            this.lblPrivate04.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivate04.ForeColor = System.Drawing.Color.Black;
            this.lblPrivate04.Location = new System.Drawing.Point(13, 131);
            this.lblPrivate04.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPrivate04.Name = "lblPrivate04";
            this.lblPrivate04.Size = new System.Drawing.Size(272, 20);
            this.lblPrivate04.TabIndex = 14;
            this.lblPrivate04.Text = "Private Field 04";
            this.lblPrivate04.ThemeName = "ControlDefault";
            this.lblPrivate04.ToolTipText = null;
            // 
            // lblPrivate05
            // 
            this.lblPrivate05.AutoSize = false;
            this.lblPrivate05.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivate05.ForeColor = System.Drawing.Color.Black;
            this.lblPrivate05.Location = new System.Drawing.Point(13, 175);
            this.lblPrivate05.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPrivate05.Name = "lblPrivate05";
            this.lblPrivate05.Size = new System.Drawing.Size(272, 20);
            this.lblPrivate05.TabIndex = 15;
            this.lblPrivate05.Text = "Private Field 05";
            this.lblPrivate05.ThemeName = "ControlDefault";
            this.lblPrivate05.ToolTipText = null;
            // 
            // lblPrivate06
            // 
            this.lblPrivate06.AutoSize = false;
            this.lblPrivate06.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivate06.ForeColor = System.Drawing.Color.Black;
            this.lblPrivate06.Location = new System.Drawing.Point(13, 219);
            this.lblPrivate06.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPrivate06.Name = "lblPrivate06";
            this.lblPrivate06.Size = new System.Drawing.Size(272, 20);
            this.lblPrivate06.TabIndex = 16;
            this.lblPrivate06.Text = "Private Field 06";
            this.lblPrivate06.ThemeName = "ControlDefault";
            this.lblPrivate06.ToolTipText = null;
            // 
            // lblPrivate07
            // 
            this.lblPrivate07.AutoSize = false;
            this.lblPrivate07.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivate07.ForeColor = System.Drawing.Color.Black;
            this.lblPrivate07.Location = new System.Drawing.Point(13, 263);
            this.lblPrivate07.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPrivate07.Name = "lblPrivate07";
            this.lblPrivate07.Size = new System.Drawing.Size(272, 20);
            this.lblPrivate07.TabIndex = 17;
            this.lblPrivate07.Text = "Private Field 07";
            this.lblPrivate07.ThemeName = "ControlDefault";
            this.lblPrivate07.ToolTipText = null;
            // 
            // lblPrivate08
            // 
            this.lblPrivate08.AutoSize = false;
            this.lblPrivate08.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrivate08.ForeColor = System.Drawing.Color.Black;
            this.lblPrivate08.Location = new System.Drawing.Point(13, 308);
            this.lblPrivate08.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPrivate08.Name = "lblPrivate08";
            this.lblPrivate08.Size = new System.Drawing.Size(272, 20);
            this.lblPrivate08.TabIndex = 18;
            this.lblPrivate08.Text = "Private Field 08";
            this.lblPrivate08.ThemeName = "ControlDefault";
            this.lblPrivate08.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(13, 354);
            this.lblComments.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(275, 20);
            this.lblComments.TabIndex = 19;
            this.lblComments.Text = "Comments";
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStoredComments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComments.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStoredComments.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComments.Image")));
            this.btnStoredComments.Location = new System.Drawing.Point(266, 402);
            this.btnStoredComments.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 10;
            this.btnStoredComments.TabStop = false;
            this.btnStoredComments.Text = "loadStoredCommentButton1";
            this.btnStoredComments.ThemeName = "ControlDefault";
            this.btnStoredComments.ToolTipText = "";
            // 
            // btnDateStamp
            // 
            this.btnDateStamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDateStamp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDateStamp.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDateStamp.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDateStamp.Image = ((System.Drawing.Image)(resources.GetObject("btnDateStamp.Image")));
            this.btnDateStamp.Location = new System.Drawing.Point(266, 376);
            this.btnDateStamp.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDateStamp.Name = "btnDateStamp";
            this.btnDateStamp.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDateStamp.Size = new System.Drawing.Size(22, 22);
            this.btnDateStamp.TabIndex = 9;
            this.btnDateStamp.TabStop = false;
            this.btnDateStamp.Text = "insertDateStampButton1";
            this.btnDateStamp.ThemeName = "ControlDefault";
            this.btnDateStamp.ToolTipText = "";
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.AutoScroll = true;
            this.tbComments.Disabled = false;
            this.tbComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(13, 376);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(249, 48);
            this.tbComments.TabIndex = 8;
            this.tbComments.ToolTipText = null;
            // 
            // MemberPrivateFieldsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.btnDateStamp);
            this.Controls.Add(this.btnStoredComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.lblPrivate08);
            this.Controls.Add(this.lblPrivate07);
            this.Controls.Add(this.lblPrivate06);
            this.Controls.Add(this.lblPrivate05);
            this.Controls.Add(this.lblPrivate04);
            this.Controls.Add(this.lblPrivate03);
            this.Controls.Add(this.lblPrivate02);
            this.Controls.Add(this.lblPrivate01);
            this.Controls.Add(this.tbPrivate08);
            this.Controls.Add(this.tbPrivate07);
            this.Controls.Add(this.tbPrivate06);
            this.Controls.Add(this.tbPrivate05);
            this.Controls.Add(this.tbPrivate04);
            this.Controls.Add(this.tbPrivate03);
            this.Controls.Add(this.tbPrivate02);
            this.Controls.Add(this.tbPrivate01);
            this.Name = "MemberPrivateFieldsUserControl";
            this.Size = new System.Drawing.Size(307, 437);
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrivate08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrivate08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDateStamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivate01;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivate02;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivate03;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivate04;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivate05;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivate06;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivate07;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPrivate08;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrivate01;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrivate02;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrivate03;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrivate04;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrivate05;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrivate06;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrivate07;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrivate08;
        private prironor.Shared.CustomControls.MtLabelTitle lblComments;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComments;
        private prironor.Shared.UserControls.InsertDateStampButton btnDateStamp;
        private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
    }
}
