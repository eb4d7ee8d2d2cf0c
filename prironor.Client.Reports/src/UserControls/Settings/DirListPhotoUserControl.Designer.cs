namespace prironor.Client.Reports.UserControls.Settings
{
    partial class DirListPhotoUserControl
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
            this.tgPhotosOnly = new prironor.Shared.CustomControls.MtToggle();
            this.gbPhotosOnly = new prironor.Shared.CustomControls.MtGroupBox();
            this.lblPhotosOnly = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblShowFriendsFamily = new prironor.Shared.CustomControls.MtLabel();
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.tgPhotosOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPhotosOnly)).BeginInit();
            this.gbPhotosOnly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhotosOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // tgPhotosOnly
            // 
            this.tgPhotosOnly.AllowAnimation = false;
            this.tgPhotosOnly.CausesValidation = false;
            this.tgPhotosOnly.Disabled = false;
            this.tgPhotosOnly.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgPhotosOnly.Location = new System.Drawing.Point(74, 45);
            this.tgPhotosOnly.Name = "tgPhotosOnly";
            this.tgPhotosOnly.OffText = "NO";
            this.tgPhotosOnly.OnText = "YES";
            this.tgPhotosOnly.Size = new System.Drawing.Size(50, 20);
            this.tgPhotosOnly.SwitchElasticity = 0.2D;
            this.tgPhotosOnly.TabIndex = 0;
            this.tgPhotosOnly.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgPhotosOnly.ToolTipText = null;
            this.tgPhotosOnly.Value = false;
            // 
            // gbPhotosOnly
            // 
            this.gbPhotosOnly.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbPhotosOnly.Controls.Add(this.lblPhotosOnly);
            this.gbPhotosOnly.Controls.Add(this.lblShowFriendsFamily);
            this.gbPhotosOnly.Controls.Add(this.tgPhotosOnly);
            this.gbPhotosOnly.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbPhotosOnly.HeaderText = "Photos Only";
            this.gbPhotosOnly.Location = new System.Drawing.Point(3, 50);
            this.gbPhotosOnly.Name = "gbPhotosOnly";
            this.gbPhotosOnly.Size = new System.Drawing.Size(292, 75);
            this.gbPhotosOnly.TabIndex = 0;
            this.gbPhotosOnly.Text = "Photos Only";
            // 
            // lblPhotosOnly
            // 
            this.lblPhotosOnly.AutoSize = false;
            this.lblPhotosOnly.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhotosOnly.ForeColor = System.Drawing.Color.Navy;
            this.lblPhotosOnly.Location = new System.Drawing.Point(18, 21);
            this.lblPhotosOnly.Name = "lblPhotosOnly";
            this.lblPhotosOnly.Size = new System.Drawing.Size(268, 18);
            this.lblPhotosOnly.TabIndex = 21;
            this.lblPhotosOnly.Text = "Only include records that have a photo assigned.";
            this.lblPhotosOnly.ThemeName = "ControlDefault";
            this.lblPhotosOnly.ToolTipText = null;
            // 
            // lblShowFriendsFamily
            // 
            this.lblShowFriendsFamily.AutoSize = false;
            this.lblShowFriendsFamily.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblShowFriendsFamily.Location = new System.Drawing.Point(21, 45);
            this.lblShowFriendsFamily.Name = "lblShowFriendsFamily";
            this.lblShowFriendsFamily.Size = new System.Drawing.Size(46, 20);
            this.lblShowFriendsFamily.TabIndex = 20;
            this.lblShowFriendsFamily.Text = "Enable";
            this.lblShowFriendsFamily.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowFriendsFamily.ThemeName = "ControlDefault";
            this.lblShowFriendsFamily.ToolTipText = null;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = false;
            this.lblReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportTitle.Location = new System.Drawing.Point(3, 3);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new System.Drawing.Size(71, 18);
            this.lblReportTitle.TabIndex = 24;
            this.lblReportTitle.Text = "Report Title";
            this.lblReportTitle.ThemeName = "ControlDefault";
            this.lblReportTitle.ToolTipText = null;
            // 
            // tbReportTitle
            // 
            this.tbReportTitle.Disabled = false;
            this.tbReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbReportTitle.IsReadOnlyMt = false;
            this.tbReportTitle.Location = new System.Drawing.Point(17, 24);
            this.tbReportTitle.MaxLength = 50;
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.ShowNullText = true;
            this.tbReportTitle.Size = new System.Drawing.Size(286, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // DirListPhotoUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.gbPhotosOnly);
            this.Name = "DirListPhotoUserControl";
            this.Size = new System.Drawing.Size(355, 157);
            ((System.ComponentModel.ISupportInitialize)(this.tgPhotosOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPhotosOnly)).EndInit();
            this.gbPhotosOnly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblPhotosOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private prironor.Shared.CustomControls.MtToggle tgPhotosOnly;
        private prironor.Shared.CustomControls.MtGroupBox gbPhotosOnly;
        private prironor.Shared.CustomControls.MtLabelTitle lblPhotosOnly;
        private prironor.Shared.CustomControls.MtLabel lblShowFriendsFamily;
        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
    }
}
