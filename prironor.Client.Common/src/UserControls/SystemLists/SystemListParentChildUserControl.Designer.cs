#region Using Directives

using prironor.Shared.CustomControls;

#endregion

namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class SystemListParentChildUserControl
    {
        #region Methods: Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ParentChildSeperatorBar = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            this.ChildPanel = new System.Windows.Forms.Panel();
            this.ParentPanel = new System.Windows.Forms.Panel();
            this.mtTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ParentChildSeperatorBar
            // 
            this.ParentChildSeperatorBar.BackColor = System.Drawing.Color.Transparent;
            this.ParentChildSeperatorBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ParentChildSeperatorBar.CausesValidation = false;
            this.ParentChildSeperatorBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.ParentChildSeperatorBar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ParentChildSeperatorBar.Location = new System.Drawing.Point(5, 222);
            this.ParentChildSeperatorBar.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ParentChildSeperatorBar.Name = "ParentChildSeperatorBar";
            this.ParentChildSeperatorBar.Size = new System.Drawing.Size(637, 2);
            this.ParentChildSeperatorBar.TabIndex = 5;
            this.ParentChildSeperatorBar.Text = "mtSeparatorHorz1";
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.mtTableLayoutPanel1.ColumnCount = 1;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.Controls.Add(this.ParentChildSeperatorBar, 0, 1);
            this.mtTableLayoutPanel1.Controls.Add(this.ChildPanel, 0, 2);
            this.mtTableLayoutPanel1.Controls.Add(this.ParentPanel, 0, 0);
            this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.mtTableLayoutPanel1.RowCount = 3;
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.Size = new System.Drawing.Size(647, 553);
            this.mtTableLayoutPanel1.TabIndex = 6;
            // 
            // ChildPanel
            // 
            this.ChildPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChildPanel.Location = new System.Drawing.Point(8, 232);
            this.ChildPanel.Name = "ChildPanel";
            this.ChildPanel.Size = new System.Drawing.Size(631, 313);
            this.ChildPanel.TabIndex = 4;
            // 
            // ParentPanel
            // 
            this.ParentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ParentPanel.Location = new System.Drawing.Point(8, 8);
            this.ParentPanel.Name = "ParentPanel";
            this.ParentPanel.Size = new System.Drawing.Size(631, 206);
            this.ParentPanel.TabIndex = 3;
            // 
            // SystemListParentChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "SystemListParentChildUserControl";
            this.Size = new System.Drawing.Size(653, 559);
            this.mtTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;

        MtSeparatorHorz ParentChildSeperatorBar;
        MtTableLayoutPanel mtTableLayoutPanel1;
        System.Windows.Forms.Panel ChildPanel;
        System.Windows.Forms.Panel ParentPanel;

        #endregion

        
    }
}
