namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceUpdateCheckUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private prironor.Shared.CustomControls.MtButton btnCheckNow;
        private prironor.Shared.CustomControls.MtSpinControl scDays;
        private prironor.Shared.CustomControls.MtLabelTitle lblDays;
        private prironor.Shared.CustomControls.MtToggle tgAutoUpdate;
        private prironor.Shared.CustomControls.MtLabel lblAutoUpdate;
        private prironor.Shared.CustomControls.MtToggle tgIncludeMinorBuilds;
        private prironor.Shared.CustomControls.MtLabel lblIncludeMinor;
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
            this.btnCheckNow = new prironor.Shared.CustomControls.MtButton();
            this.scDays = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblDays = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tgAutoUpdate = new prironor.Shared.CustomControls.MtToggle();
            this.lblAutoUpdate = new prironor.Shared.CustomControls.MtLabel();
            this.tgIncludeMinorBuilds = new prironor.Shared.CustomControls.MtToggle();
            this.lblIncludeMinor = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAutoUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAutoUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeMinorBuilds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeMinor)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCheckNow
            // 
            this.btnCheckNow.CausesValidation = false;
            this.btnCheckNow.Disabled = false;
            this.btnCheckNow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCheckNow.Hidden = false;
            this.btnCheckNow.Location = new System.Drawing.Point(4, 95);
            this.btnCheckNow.Name = "btnCheckNow";
            this.btnCheckNow.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnCheckNow.Size = new System.Drawing.Size(77, 24);
            this.btnCheckNow.TabIndex = 2;
            this.btnCheckNow.Text = "Check Now";
            this.btnCheckNow.ThemeName = "ControlDefault";
            this.btnCheckNow.ToolTipText = "";
            // 
            // scDays
            // 
            this.scDays.AutoSize = false;
            this.scDays.Disabled = false;
            this.scDays.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scDays.Location = new System.Drawing.Point(4, 4);
            this.scDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.scDays.Name = "scDays";
            this.scDays.Size = new System.Drawing.Size(54, 20);
            this.scDays.TabIndex = 0;
            this.scDays.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scDays.ToolTipText = null;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = false;
            this.lblDays.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDays.Location = new System.Drawing.Point(64, 5);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(46, 18);
            this.lblDays.TabIndex = 22;
            this.lblDays.Text = "Days";
            this.lblDays.ThemeName = "ControlDefault";
            this.lblDays.ToolTipText = null;
            // 
            // tgAutoUpdate
            // 
            this.tgAutoUpdate.AllowAnimation = false;
            this.tgAutoUpdate.Disabled = false;
            this.tgAutoUpdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgAutoUpdate.Location = new System.Drawing.Point(144, 65);
            this.tgAutoUpdate.Name = "tgAutoUpdate";
            this.tgAutoUpdate.OffText = "NO";
            this.tgAutoUpdate.OnText = "YES";
            this.tgAutoUpdate.Size = new System.Drawing.Size(50, 20);
            this.tgAutoUpdate.SwitchElasticity = 0.2D;
            this.tgAutoUpdate.TabIndex = 1;
            this.tgAutoUpdate.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgAutoUpdate.ToolTipText = null;
            this.tgAutoUpdate.Value = false;
            // 
            // lblAutoUpdate
            // 
            this.lblAutoUpdate.AutoSize = false;
            this.lblAutoUpdate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAutoUpdate.Location = new System.Drawing.Point(38, 65);
            this.lblAutoUpdate.Name = "lblAutoUpdate";
            this.lblAutoUpdate.Size = new System.Drawing.Size(100, 20);
            this.lblAutoUpdate.TabIndex = 24;
            this.lblAutoUpdate.Text = "Automatic Install";
            this.lblAutoUpdate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAutoUpdate.ThemeName = "ControlDefault";
            this.lblAutoUpdate.ToolTipText = null;
            // 
            // tgIncludeMinorBuilds
            // 
            this.tgIncludeMinorBuilds.AllowAnimation = false;
            this.tgIncludeMinorBuilds.Disabled = false;
            this.tgIncludeMinorBuilds.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgIncludeMinorBuilds.Location = new System.Drawing.Point(144, 30);
            this.tgIncludeMinorBuilds.Name = "tgIncludeMinorBuilds";
            this.tgIncludeMinorBuilds.OffText = "NO";
            this.tgIncludeMinorBuilds.OnText = "YES";
            this.tgIncludeMinorBuilds.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeMinorBuilds.SwitchElasticity = 0.2D;
            this.tgIncludeMinorBuilds.TabIndex = 25;
            this.tgIncludeMinorBuilds.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgIncludeMinorBuilds.ToolTipText = null;
            this.tgIncludeMinorBuilds.Value = false;
            // 
            // lblIncludeMinor
            // 
            this.lblIncludeMinor.AutoSize = false;
            this.lblIncludeMinor.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblIncludeMinor.Location = new System.Drawing.Point(10, 30);
            this.lblIncludeMinor.Name = "lblIncludeMinor";
            this.lblIncludeMinor.Size = new System.Drawing.Size(128, 20);
            this.lblIncludeMinor.TabIndex = 26;
            this.lblIncludeMinor.Text = "Include Minor Builds";
            this.lblIncludeMinor.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeMinor.ThemeName = "ControlDefault";
            this.lblIncludeMinor.ToolTipText = null;
            // 
            // PreferenceUpdateCheckUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblIncludeMinor);
            this.Controls.Add(this.tgIncludeMinorBuilds);
            this.Controls.Add(this.lblAutoUpdate);
            this.Controls.Add(this.tgAutoUpdate);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.scDays);
            this.Controls.Add(this.btnCheckNow);
            this.Name = "PreferenceUpdateCheckUserControl";
            this.Size = new System.Drawing.Size(222, 131);
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAutoUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAutoUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeMinorBuilds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeMinor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
