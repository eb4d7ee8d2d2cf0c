namespace prironor.Client.Reports.UserControls
{
    partial class MarginSettingsUserControl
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
            this.lblLeft = new prironor.Shared.CustomControls.MtLabel();
            this.emTop = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.emBottom = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.emLeft = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.emRight = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.lblRight = new prironor.Shared.CustomControls.MtLabel();
            this.lblTop = new prironor.Shared.CustomControls.MtLabel();
            this.lblBottom = new prironor.Shared.CustomControls.MtLabel();
            this.gbMargins = new prironor.Shared.CustomControls.MtGroupBox();
            this.tgResetAll = new prironor.Shared.CustomControls.MtToggle();
            this.lblResetAll = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMargins)).BeginInit();
            this.gbMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgResetAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResetAll)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = false;
            this.lblLeft.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLeft.ForeColor = System.Drawing.Color.Black;
            this.lblLeft.Location = new System.Drawing.Point(9, 33);
            this.lblLeft.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(39, 20);
            this.lblLeft.TabIndex = 66;
            this.lblLeft.Text = "Left";
            this.lblLeft.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLeft.ThemeName = "ControlDefault";
            this.lblLeft.ToolTipText = null;
            // 
            // emTop
            // 
            this.emTop.AutoSize = false;
            this.emTop.Disabled = false;
            this.emTop.EnableNullValueInput = true;
            this.emTop.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emTop.Location = new System.Drawing.Point(54, 58);
            this.emTop.Mask = "N2";
            this.emTop.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emTop.Name = "emTop";
            this.emTop.Size = new System.Drawing.Size(47, 20);
            this.emTop.TabIndex = 2;
            this.emTop.TabStop = false;
            this.emTop.Text = "0.00";
            this.emTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.emTop.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emTop.ToolTipText = null;
            // 
            // emBottom
            // 
            this.emBottom.AutoSize = false;
            this.emBottom.Disabled = false;
            this.emBottom.EnableNullValueInput = true;
            this.emBottom.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emBottom.Location = new System.Drawing.Point(176, 58);
            this.emBottom.Mask = "N2";
            this.emBottom.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emBottom.Name = "emBottom";
            this.emBottom.Size = new System.Drawing.Size(47, 20);
            this.emBottom.TabIndex = 3;
            this.emBottom.TabStop = false;
            this.emBottom.Text = "0.00";
            this.emBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.emBottom.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emBottom.ToolTipText = null;
            // 
            // emLeft
            // 
            this.emLeft.AutoSize = false;
            this.emLeft.Disabled = false;
            this.emLeft.EnableNullValueInput = true;
            this.emLeft.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emLeft.Location = new System.Drawing.Point(54, 32);
            this.emLeft.Mask = "N2";
            this.emLeft.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emLeft.Name = "emLeft";
            this.emLeft.Size = new System.Drawing.Size(47, 20);
            this.emLeft.TabIndex = 0;
            this.emLeft.TabStop = false;
            this.emLeft.Text = "0.00";
            this.emLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.emLeft.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emLeft.ToolTipText = null;
            // 
            // emRight
            // 
            this.emRight.AutoSize = false;
            this.emRight.Disabled = false;
            this.emRight.EnableNullValueInput = true;
            this.emRight.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emRight.Location = new System.Drawing.Point(176, 32);
            this.emRight.Mask = "N2";
            this.emRight.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emRight.Name = "emRight";
            this.emRight.Size = new System.Drawing.Size(47, 20);
            this.emRight.TabIndex = 1;
            this.emRight.TabStop = false;
            this.emRight.Text = "0.00";
            this.emRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.emRight.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emRight.ToolTipText = null;
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = false;
            this.lblRight.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRight.ForeColor = System.Drawing.Color.Black;
            this.lblRight.Location = new System.Drawing.Point(123, 32);
            this.lblRight.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(47, 20);
            this.lblRight.TabIndex = 67;
            this.lblRight.Text = "Right";
            this.lblRight.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRight.ThemeName = "ControlDefault";
            this.lblRight.ToolTipText = null;
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = false;
            this.lblTop.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTop.ForeColor = System.Drawing.Color.Black;
            this.lblTop.Location = new System.Drawing.Point(9, 58);
            this.lblTop.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(39, 20);
            this.lblTop.TabIndex = 67;
            this.lblTop.Text = "Top";
            this.lblTop.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTop.ThemeName = "ControlDefault";
            this.lblTop.ToolTipText = null;
            // 
            // lblBottom
            // 
            this.lblBottom.AutoSize = false;
            this.lblBottom.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblBottom.ForeColor = System.Drawing.Color.Black;
            this.lblBottom.Location = new System.Drawing.Point(123, 58);
            this.lblBottom.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(47, 20);
            this.lblBottom.TabIndex = 68;
            this.lblBottom.Text = "Bottom";
            this.lblBottom.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBottom.ThemeName = "ControlDefault";
            this.lblBottom.ToolTipText = null;
            // 
            // gbMargins
            // 
            this.gbMargins.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbMargins.Controls.Add(this.lblResetAll);
            this.gbMargins.Controls.Add(this.tgResetAll);
            this.gbMargins.Controls.Add(this.emLeft);
            this.gbMargins.Controls.Add(this.lblBottom);
            this.gbMargins.Controls.Add(this.lblLeft);
            this.gbMargins.Controls.Add(this.lblTop);
            this.gbMargins.Controls.Add(this.emTop);
            this.gbMargins.Controls.Add(this.lblRight);
            this.gbMargins.Controls.Add(this.emBottom);
            this.gbMargins.Controls.Add(this.emRight);
            this.gbMargins.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbMargins.HeaderText = "Margins (inches)";
            this.gbMargins.Location = new System.Drawing.Point(3, 3);
            this.gbMargins.Name = "gbMargins";
            this.gbMargins.Size = new System.Drawing.Size(239, 129);
            this.gbMargins.TabIndex = 0;
            this.gbMargins.Text = "Margins (inches)";
            // 
            // tgResetAll
            // 
            this.tgResetAll.AllowAnimation = false;
            this.tgResetAll.Disabled = false;
            this.tgResetAll.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgResetAll.Location = new System.Drawing.Point(173, 96);
            this.tgResetAll.Name = "tgResetAll";
            this.tgResetAll.OffText = "NO";
            this.tgResetAll.OnText = "YES";
            this.tgResetAll.Size = new System.Drawing.Size(50, 20);
            this.tgResetAll.SwitchElasticity = 0.2D;
            this.tgResetAll.TabIndex = 4;
            this.tgResetAll.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgResetAll.ToolTipText = null;
            // 
            // lblResetAll
            // 
            this.lblResetAll.AutoSize = false;
            this.lblResetAll.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblResetAll.Location = new System.Drawing.Point(54, 96);
            this.lblResetAll.Name = "lblResetAll";
            this.lblResetAll.Size = new System.Drawing.Size(113, 20);
            this.lblResetAll.TabIndex = 70;
            this.lblResetAll.Text = "Reset All on Save";
            this.lblResetAll.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblResetAll.ThemeName = "ControlDefault";
            this.lblResetAll.ToolTipText = null;
            // 
            // MarginSettingsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbMargins);
            this.Name = "MarginSettingsUserControl";
            this.Size = new System.Drawing.Size(247, 139);
            ((System.ComponentModel.ISupportInitialize)(this.lblLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMargins)).EndInit();
            this.gbMargins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tgResetAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResetAll)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblLeft;
        private prironor.Shared.CustomControls.MtMaskedEditBox emTop;
        private prironor.Shared.CustomControls.MtMaskedEditBox emBottom;
        private prironor.Shared.CustomControls.MtMaskedEditBox emLeft;
        private prironor.Shared.CustomControls.MtMaskedEditBox emRight;
        private prironor.Shared.CustomControls.MtLabel lblRight;
        private prironor.Shared.CustomControls.MtLabel lblTop;
        private prironor.Shared.CustomControls.MtLabel lblBottom;
        private prironor.Shared.CustomControls.MtGroupBox gbMargins;
        private prironor.Shared.CustomControls.MtLabel lblResetAll;
        private prironor.Shared.CustomControls.MtToggle tgResetAll;
    }
}
