namespace prironor.Client.Reports.UserControls
{
    partial class UdfColumnsParentUserControl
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
            this.lblSystemViewNote = new prironor.Shared.CustomControls.MtLabelTitle();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSystemViewNote)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.lblSystemViewNote);
            this.ButtonPanel.Controls.SetChildIndex(this.pbListSettings, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.lblSystemViewNote, 0);
            // 
            // pbListSettings
            // 
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // lblSystemViewNote
            // 
            this.lblSystemViewNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSystemViewNote.AutoSize = false;
            this.lblSystemViewNote.ForeColor = System.Drawing.Color.Navy;
            this.lblSystemViewNote.Location = new System.Drawing.Point(4, 10);
            this.lblSystemViewNote.Name = "lblSystemViewNote";
            this.lblSystemViewNote.Size = new System.Drawing.Size(335, 18);
            this.lblSystemViewNote.TabIndex = 5;
            this.lblSystemViewNote.Text = "This is a system view. Column changes are not allowed.";
            this.lblSystemViewNote.ThemeName = "ControlDefault";
            this.lblSystemViewNote.ToolTipText = null;
            this.lblSystemViewNote.Visible = false;
            // 
            // ViewColumnsParentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ViewColumnsParentUserControl";
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSystemViewNote)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private prironor.Shared.CustomControls.MtLabelTitle lblSystemViewNote;
    }
}
