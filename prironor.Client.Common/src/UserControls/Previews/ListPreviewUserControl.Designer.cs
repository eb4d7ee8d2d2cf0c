namespace prironor.Client.Common.UserControls.Previews
{
    partial class ListPreviewUserControl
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
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.lblPreviewRecordName = new prironor.Shared.CustomControls.MtLabel();
            this.spLeftPanel = new Telerik.WinControls.UI.SplitPanel();
            this.spCenterPanel = new Telerik.WinControls.UI.SplitPanel();
            this.spRightPanel = new Telerik.WinControls.UI.SplitPanel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.ucPreviewLeft = new Previews.PreviewUserControl();
            this.ucPreviewCenter = new Previews.PreviewUserControl();
            this.ucPreviewRight = new Previews.PreviewUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spLeftPanel)).BeginInit();
            this.spLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spCenterPanel)).BeginInit();
            this.spCenterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spRightPanel)).BeginInit();
            this.spRightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.spLeftPanel);
            this.radSplitContainer1.Controls.Add(this.spCenterPanel);
            this.radSplitContainer1.Controls.Add(this.spRightPanel);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            // 
            // 
            // 
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.Size = new System.Drawing.Size(586, 130);
            this.radSplitContainer1.TabIndex = 0;
            this.radSplitContainer1.TabStop = false;
            // 
            // lblPreviewRecordName
            // 
            this.lblPreviewRecordName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPreviewRecordName.ForeColor = System.Drawing.Color.Black;
            this.lblPreviewRecordName.Location = new System.Drawing.Point(0, 0);
            this.lblPreviewRecordName.Name = "lblPreviewRecordName";
            this.lblPreviewRecordName.Size = new System.Drawing.Size(586, 20);
            this.lblPreviewRecordName.TabIndex = 1;
            this.lblPreviewRecordName.Tag = null;
            this.lblPreviewRecordName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPreviewRecordName.Text = "Loading...";
            this.lblPreviewRecordName.TextWrap = true;
            // 
            // spLeftPanel
            // 
            this.spLeftPanel.Controls.Add(this.ucPreviewLeft);
            this.spLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.spLeftPanel.Name = "spLeftPanel";
            // 
            // 
            // 
            this.spLeftPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spLeftPanel.Size = new System.Drawing.Size(193, 130);
            this.spLeftPanel.TabIndex = 0;
            this.spLeftPanel.TabStop = false;
            this.spLeftPanel.Text = "splitPanel1";
            // 
            // spCenterPanel
            // 
            this.spCenterPanel.Controls.Add(this.ucPreviewCenter);
            this.spCenterPanel.Location = new System.Drawing.Point(197, 0);
            this.spCenterPanel.Name = "spCenterPanel";
            // 
            // 
            // 
            this.spCenterPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spCenterPanel.Size = new System.Drawing.Size(193, 130);
            this.spCenterPanel.TabIndex = 1;
            this.spCenterPanel.TabStop = false;
            this.spCenterPanel.Text = "splitPanel2";
            // 
            // spRightPanel
            // 
            this.spRightPanel.Controls.Add(this.ucPreviewRight);
            this.spRightPanel.Location = new System.Drawing.Point(394, 0);
            this.spRightPanel.Name = "spRightPanel";
            // 
            // 
            // 
            this.spRightPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spRightPanel.Size = new System.Drawing.Size(192, 130);
            this.spRightPanel.TabIndex = 2;
            this.spRightPanel.TabStop = false;
            this.spRightPanel.Text = "splitPanel3";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radSplitContainer1);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(0, 20);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(586, 130);
            this.radPanel1.TabIndex = 2;
            // 
            // ucPreviewLeft
            // 
            this.ucPreviewLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPreviewLeft.Location = new System.Drawing.Point(0, 0);
            this.ucPreviewLeft.Name = "ucPreviewLeft";
            this.ucPreviewLeft.Size = new System.Drawing.Size(193, 130);
            this.ucPreviewLeft.TabIndex = 0;
            // 
            // ucPreviewCenter
            // 
            this.ucPreviewCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPreviewCenter.Location = new System.Drawing.Point(0, 0);
            this.ucPreviewCenter.Name = "ucPreviewCenter";
            this.ucPreviewCenter.Size = new System.Drawing.Size(193, 130);
            this.ucPreviewCenter.TabIndex = 0;
            // 
            // ucPreviewRight
            // 
            this.ucPreviewRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPreviewRight.Location = new System.Drawing.Point(0, 0);
            this.ucPreviewRight.Name = "ucPreviewRight";
            this.ucPreviewRight.Size = new System.Drawing.Size(192, 130);
            this.ucPreviewRight.TabIndex = 1;
            // 
            // ListPreviewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.lblPreviewRecordName);
            this.Name = "ListPreviewUserControl";
            this.Size = new System.Drawing.Size(586, 150);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spLeftPanel)).EndInit();
            this.spLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spCenterPanel)).EndInit();
            this.spCenterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spRightPanel)).EndInit();
            this.spRightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblPreviewRecordName;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel spLeftPanel;
        private Telerik.WinControls.UI.SplitPanel spCenterPanel;
        private Telerik.WinControls.UI.SplitPanel spRightPanel;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private PreviewUserControl ucPreviewLeft;
        private PreviewUserControl ucPreviewCenter;
        private PreviewUserControl ucPreviewRight;
    }
}
