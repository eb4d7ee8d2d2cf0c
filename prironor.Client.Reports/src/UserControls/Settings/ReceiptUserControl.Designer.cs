namespace prironor.Client.Reports.UserControls.Settings
{
   partial class ReceiptUserControl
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

      private void InitializeComponent()
      {
         this.tgShowTagLine = new prironor.Shared.CustomControls.MtToggle();
         this.gbTagLine = new prironor.Shared.CustomControls.MtGroupBox();
         this.lblShowTaglineHint = new prironor.Shared.CustomControls.MtLabelTitle();
         this.lblShowFriendsFamily = new prironor.Shared.CustomControls.MtLabel();
         this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
         this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
         ((System.ComponentModel.ISupportInitialize)(this.tgShowTagLine)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbTagLine)).BeginInit();
         this.gbTagLine.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.lblShowTaglineHint)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
         this.SuspendLayout();
         // 
         // tgShowTagLine
         // 
         this.tgShowTagLine.AllowAnimation = false;
         this.tgShowTagLine.CausesValidation = false;
         this.tgShowTagLine.Disabled = false;
         this.tgShowTagLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
         this.tgShowTagLine.Location = new System.Drawing.Point(74, 45);
         this.tgShowTagLine.Name = "tgShowTagLine";
         this.tgShowTagLine.OffText = "NO";
         this.tgShowTagLine.OnText = "YES";
         this.tgShowTagLine.Size = new System.Drawing.Size(50, 20);
         this.tgShowTagLine.SwitchElasticity = 0.2D;
         this.tgShowTagLine.TabIndex = 0;
         this.tgShowTagLine.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
         this.tgShowTagLine.ToolTipText = null;
         this.tgShowTagLine.Value = false;
         // 
         // gbTagLine
         // 
         this.gbTagLine.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this.gbTagLine.Controls.Add(this.lblShowTaglineHint);
         this.gbTagLine.Controls.Add(this.lblShowFriendsFamily);
         this.gbTagLine.Controls.Add(this.tgShowTagLine);
         this.gbTagLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
         this.gbTagLine.HeaderText = "Tag Line";
         this.gbTagLine.Location = new System.Drawing.Point(3, 50);
         this.gbTagLine.Name = "gbTagLine";
         this.gbTagLine.Size = new System.Drawing.Size(300, 75);
         this.gbTagLine.TabIndex = 4;
         this.gbTagLine.Text = "Tag Line";
         // 
         // lblShowTaglineHint
         // 
         this.lblShowTaglineHint.AutoSize = false;
         this.lblShowTaglineHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblShowTaglineHint.ForeColor = System.Drawing.Color.Navy;
         this.lblShowTaglineHint.Location = new System.Drawing.Point(18, 21);
         this.lblShowTaglineHint.Name = "lblShowTaglineHint";
         this.lblShowTaglineHint.Size = new System.Drawing.Size(274, 18);
         this.lblShowTaglineHint.TabIndex = 21;
         this.lblShowTaglineHint.Text = "Show the report Tag Line on the receipt.";
         this.lblShowTaglineHint.ThemeName = "ControlDefault";
         this.lblShowTaglineHint.ToolTipText = null;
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
         // ReceiptUserControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.tbReportTitle);
         this.Controls.Add(this.lblReportTitle);
         this.Controls.Add(this.gbTagLine);
         this.Name = "ReceiptUserControl";
         this.Size = new System.Drawing.Size(344, 164);
         ((System.ComponentModel.ISupportInitialize)(this.tgShowTagLine)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbTagLine)).EndInit();
         this.gbTagLine.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.lblShowTaglineHint)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
         this.ResumeLayout(false);
      }

      private prironor.Shared.CustomControls.MtToggle tgShowTagLine;
      private prironor.Shared.CustomControls.MtGroupBox gbTagLine;
      private prironor.Shared.CustomControls.MtLabelTitle lblShowTaglineHint;
      private prironor.Shared.CustomControls.MtLabel lblShowFriendsFamily;
      private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
      private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
   }
}
