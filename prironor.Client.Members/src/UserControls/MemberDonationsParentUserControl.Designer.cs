namespace prironor.Client.Members.UserControls
{
    partial class MemberDonationsParentUserControl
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
            this.emSubTotal = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.emTotal = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            this.lblSubTotal = new prironor.Shared.CustomControls.MtLabel();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emSubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.emSubTotal);
            this.ButtonPanel.Controls.Add(this.emTotal);
            this.ButtonPanel.Controls.Add(this.mtLabel1);
            this.ButtonPanel.Controls.Add(this.lblSubTotal);
            this.ButtonPanel.Size = new System.Drawing.Size(679, 39);
            this.ButtonPanel.Controls.SetChildIndex(this.pbListSettings, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.lblSubTotal, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.mtLabel1, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.emTotal, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.emSubTotal, 0);
            // 
            // pbListSettings
            // 
            this.pbListSettings.Location = new System.Drawing.Point(300, 5);
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // emSubTotal
            // 
            this.emSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.emSubTotal.AutoSize = false;
            this.emSubTotal.BackColor = System.Drawing.SystemColors.Info;
            this.emSubTotal.Disabled = false;
            this.emSubTotal.EnableNullValueInput = true;
            this.emSubTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emSubTotal.Location = new System.Drawing.Point(450, 6);
            this.emSubTotal.Mask = "C";
            this.emSubTotal.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emSubTotal.Name = "emSubTotal";
            this.emSubTotal.ReadOnly = true;
            this.emSubTotal.Size = new System.Drawing.Size(75, 20);
            this.emSubTotal.TabIndex = 7;
            this.emSubTotal.TabStop = false;
            this.emSubTotal.Text = "$0.00";
            this.emSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emSubTotal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emSubTotal.ToolTipText = null;
            // 
            // emTotal
            // 
            this.emTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.emTotal.AutoSize = false;
            this.emTotal.BackColor = System.Drawing.SystemColors.Info;
            this.emTotal.Disabled = false;
            this.emTotal.EnableNullValueInput = true;
            this.emTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emTotal.Location = new System.Drawing.Point(603, 6);
            this.emTotal.Mask = "C";
            this.emTotal.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emTotal.Name = "emTotal";
            this.emTotal.ReadOnly = true;
            this.emTotal.Size = new System.Drawing.Size(75, 20);
            this.emTotal.TabIndex = 9;
            this.emTotal.TabStop = false;
            this.emTotal.Text = "$0.00";
            this.emTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emTotal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emTotal.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(531, 6);
            this.mtLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(69, 18);
            this.mtLabel1.TabIndex = 8;
            this.mtLabel1.Text = "Total";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTotal.AutoSize = false;
            this.lblSubTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSubTotal.Location = new System.Drawing.Point(363, 6);
            this.lblSubTotal.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(84, 18);
            this.lblSubTotal.TabIndex = 6;
            this.lblSubTotal.Text = "Selected";
            this.lblSubTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSubTotal.ThemeName = "ControlDefault";
            this.lblSubTotal.ToolTipText = null;
            // 
            // MemberDonationsParentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "MemberDonationsParentUserControl";
            this.Size = new System.Drawing.Size(679, 291);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubTotal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Shared.CustomControls.MtMaskedEditBox emSubTotal;
        private Shared.CustomControls.MtMaskedEditBox emTotal;
        private Shared.CustomControls.MtLabel mtLabel1;
        private Shared.CustomControls.MtLabel lblSubTotal;
    }
}
