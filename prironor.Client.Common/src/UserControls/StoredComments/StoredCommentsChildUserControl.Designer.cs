namespace prironor.Client.Common.UserControls.StoredComments
{
    partial class StoredCommentsChildUserControl
    {
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            this.SuspendLayout();
            // 
            // tbComments
            // 
            this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComments.AutoScroll = true;
            this.tbComments.Disabled = false;
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(98, 3);
            this.tbComments.MaxLength = 1000;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(510, 156);
            this.tbComments.TabIndex = 8;
            this.tbComments.ThemeName = "ControlDefault";
            this.tbComments.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(3, 3);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(89, 20);
            this.lblComments.TabIndex = 39;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // StoredCommentsChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.lblComments);
            this.Name = "StoredCommentsChildUserControl";
            this.Size = new System.Drawing.Size(611, 162);
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtTextBoxControl tbComments;
        private Shared.CustomControls.MtLabel lblComments;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
