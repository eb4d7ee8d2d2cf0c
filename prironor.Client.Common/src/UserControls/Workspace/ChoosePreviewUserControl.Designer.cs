namespace prironor.Client.Common.UserControls.Workspace
{
    partial class ChoosePreviewUserControl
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
            this.lcCenterPreview = new Telerik.WinControls.UI.RadListControl();
            this.lcLeftPreview = new Telerik.WinControls.UI.RadListControl();
            this.lcRightPreview = new Telerik.WinControls.UI.RadListControl();
            this.lblLeftPreview = new prironor.Shared.CustomControls.MtLabel();
            this.tsUseLeftPreview = new prironor.Shared.CustomControls.MtToggle();
            this.tsUseCenterPreview = new prironor.Shared.CustomControls.MtToggle();
            this.tsUseRightPreview = new prironor.Shared.CustomControls.MtToggle();
            this.lblCenterPreview = new prironor.Shared.CustomControls.MtLabel();
            this.lblRightPreview = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lcCenterPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcLeftPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcRightPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLeftPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsUseLeftPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsUseCenterPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsUseRightPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCenterPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRightPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // lcCenterPreview
            // 
            this.lcCenterPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lcCenterPreview.CausesValidation = false;
            this.lcCenterPreview.Location = new System.Drawing.Point(231, 29);
            this.lcCenterPreview.Name = "lcCenterPreview";
            this.lcCenterPreview.Size = new System.Drawing.Size(206, 207);
            this.lcCenterPreview.TabIndex = 3;
            this.lcCenterPreview.ThemeName = "ControlDefault";
            // 
            // lcLeftPreview
            // 
            this.lcLeftPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lcLeftPreview.CausesValidation = false;
            this.lcLeftPreview.Location = new System.Drawing.Point(8, 29);
            this.lcLeftPreview.Name = "lcLeftPreview";
            this.lcLeftPreview.Size = new System.Drawing.Size(206, 207);
            this.lcLeftPreview.TabIndex = 1;
            this.lcLeftPreview.ThemeName = "ControlDefault";
            // 
            // lcRightPreview
            // 
            this.lcRightPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lcRightPreview.CausesValidation = false;
            this.lcRightPreview.Location = new System.Drawing.Point(452, 30);
            this.lcRightPreview.Name = "lcRightPreview";
            this.lcRightPreview.Size = new System.Drawing.Size(206, 207);
            this.lcRightPreview.TabIndex = 5;
            this.lcRightPreview.ThemeName = "ControlDefault";
            // 
            // lblLeftPreview
            // 
            this.lblLeftPreview.AutoSize = false;
            this.lblLeftPreview.ForeColor = System.Drawing.Color.Black;
            this.lblLeftPreview.Location = new System.Drawing.Point(58, 3);
            this.lblLeftPreview.Name = "lblLeftPreview";
            this.lblLeftPreview.Size = new System.Drawing.Size(100, 20);
            this.lblLeftPreview.TabIndex = 9;
            this.lblLeftPreview.Text = "Left Preview";
            this.lblLeftPreview.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLeftPreview.ThemeName = "ControlDefault";
            this.lblLeftPreview.ToolTipText = null;
            // 
            // tsUseLeftPreview
            // 
            this.tsUseLeftPreview.Disabled = false;
            this.tsUseLeftPreview.Location = new System.Drawing.Point(164, 3);
            this.tsUseLeftPreview.Name = "tsUseLeftPreview";
            this.tsUseLeftPreview.OffText = "NO";
            this.tsUseLeftPreview.OnText = "YES";
            this.tsUseLeftPreview.Size = new System.Drawing.Size(50, 20);
            this.tsUseLeftPreview.TabIndex = 0;
            this.tsUseLeftPreview.ThemeName = "ControlDefault";
            this.tsUseLeftPreview.ToolTipText = null;
            // 
            // tsUseCenterPreview
            // 
            this.tsUseCenterPreview.Disabled = false;
            this.tsUseCenterPreview.Location = new System.Drawing.Point(387, 3);
            this.tsUseCenterPreview.Name = "tsUseCenterPreview";
            this.tsUseCenterPreview.OffText = "NO";
            this.tsUseCenterPreview.OnText = "YES";
            this.tsUseCenterPreview.Size = new System.Drawing.Size(50, 20);
            this.tsUseCenterPreview.TabIndex = 2;
            this.tsUseCenterPreview.ThemeName = "ControlDefault";
            this.tsUseCenterPreview.ToolTipText = null;
            // 
            // tsUseRightPreview
            // 
            this.tsUseRightPreview.Disabled = false;
            this.tsUseRightPreview.Location = new System.Drawing.Point(608, 4);
            this.tsUseRightPreview.Name = "tsUseRightPreview";
            this.tsUseRightPreview.OffText = "NO";
            this.tsUseRightPreview.OnText = "YES";
            this.tsUseRightPreview.Size = new System.Drawing.Size(50, 20);
            this.tsUseRightPreview.TabIndex = 4;
            this.tsUseRightPreview.ThemeName = "ControlDefault";
            this.tsUseRightPreview.ToolTipText = null;
            // 
            // lblCenterPreview
            // 
            this.lblCenterPreview.AutoSize = false;
            this.lblCenterPreview.ForeColor = System.Drawing.Color.Black;
            this.lblCenterPreview.Location = new System.Drawing.Point(281, 4);
            this.lblCenterPreview.Name = "lblCenterPreview";
            this.lblCenterPreview.Size = new System.Drawing.Size(100, 20);
            this.lblCenterPreview.TabIndex = 13;
            this.lblCenterPreview.Text = "Center Preview";
            this.lblCenterPreview.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCenterPreview.ThemeName = "ControlDefault";
            this.lblCenterPreview.ToolTipText = null;
            // 
            // lblRightPreview
            // 
            this.lblRightPreview.AutoSize = false;
            this.lblRightPreview.ForeColor = System.Drawing.Color.Black;
            this.lblRightPreview.Location = new System.Drawing.Point(502, 4);
            this.lblRightPreview.Name = "lblRightPreview";
            this.lblRightPreview.Size = new System.Drawing.Size(100, 20);
            this.lblRightPreview.TabIndex = 14;
            this.lblRightPreview.Text = "Right Preview";
            this.lblRightPreview.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRightPreview.ThemeName = "ControlDefault";
            this.lblRightPreview.ToolTipText = null;
            // 
            // ChoosePreviewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblRightPreview);
            this.Controls.Add(this.lblCenterPreview);
            this.Controls.Add(this.tsUseRightPreview);
            this.Controls.Add(this.tsUseCenterPreview);
            this.Controls.Add(this.tsUseLeftPreview);
            this.Controls.Add(this.lblLeftPreview);
            this.Controls.Add(this.lcCenterPreview);
            this.Controls.Add(this.lcLeftPreview);
            this.Controls.Add(this.lcRightPreview);
            this.Name = "ChoosePreviewUserControl";
            this.Size = new System.Drawing.Size(670, 249);
            ((System.ComponentModel.ISupportInitialize)(this.lcCenterPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcLeftPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcRightPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLeftPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsUseLeftPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsUseCenterPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsUseRightPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCenterPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRightPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadListControl lcRightPreview;
        private Telerik.WinControls.UI.RadListControl lcLeftPreview;
        private Telerik.WinControls.UI.RadListControl lcCenterPreview;
        private Shared.CustomControls.MtLabel lblLeftPreview;
        private Shared.CustomControls.MtToggle tsUseLeftPreview;
        private Shared.CustomControls.MtToggle tsUseCenterPreview;
        private Shared.CustomControls.MtToggle tsUseRightPreview;
        private Shared.CustomControls.MtLabel lblCenterPreview;
        private Shared.CustomControls.MtLabel lblRightPreview;
    }
}
