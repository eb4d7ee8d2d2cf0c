namespace prironor.Client.Reports.UserControls.Settings
{
   partial class MembershipHistoryUserControl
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
         this.components = new System.ComponentModel.Container();
         this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
         this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
         this.lblYear = new prironor.Shared.CustomControls.MtLabelTitle();
         this.scYear = new prironor.Shared.CustomControls.MtSpinControl();
         this.lblStatus = new prironor.Shared.CustomControls.MtLabelTitle();
         this.clbStatusCodes = new Telerik.WinControls.UI.RadCheckedListBox();
         this.rmbStatus = new Telerik.WinControls.UI.RadContextMenu(this.components);
         this.radContextMenuManager1 = new Telerik.WinControls.UI.RadContextMenuManager();
         ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblYear)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.scYear)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.clbStatusCodes)).BeginInit();
         this.SuspendLayout();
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
         // lblYear
         // 
         this.lblYear.AutoSize = false;
         this.lblYear.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblYear.Location = new System.Drawing.Point(3, 50);
         this.lblYear.Name = "lblYear";
         this.lblYear.Size = new System.Drawing.Size(71, 18);
         this.lblYear.TabIndex = 25;
         this.lblYear.Text = "Report Year";
         this.lblYear.ThemeName = "ControlDefault";
         this.lblYear.ToolTipText = null;
         // 
         // scYear
         // 
         this.scYear.AutoSize = false;
         this.scYear.Disabled = false;
         this.scYear.Font = new System.Drawing.Font("Segoe UI", 8.25F);
         this.scYear.Location = new System.Drawing.Point(80, 50);
         this.scYear.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
         this.scYear.Name = "scYear";
         this.scYear.ShowUpDownButtons = false;
         this.scYear.Size = new System.Drawing.Size(52, 20);
         this.scYear.TabIndex = 26;
         this.scYear.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
         this.scYear.ToolTipText = null;
         // 
         // lblStatus
         // 
         this.lblStatus.AutoSize = false;
         this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
         this.lblStatus.ForeColor = System.Drawing.Color.Black;
         this.lblStatus.Location = new System.Drawing.Point(3, 76);
         this.lblStatus.Name = "lblStatus";
         this.lblStatus.Size = new System.Drawing.Size(100, 20);
         this.lblStatus.TabIndex = 64;
         this.lblStatus.Text = "Status";
         this.lblStatus.ThemeName = "ControlDefault";
         this.lblStatus.ToolTipText = null;
         // 
         // clbStatusCodes
         // 
         this.clbStatusCodes.AllowRemove = false;
         this.clbStatusCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.clbStatusCodes.AutoScroll = true;
         this.clbStatusCodes.CheckOnClickMode = Telerik.WinControls.UI.CheckOnClickMode.FirstClick;
         this.clbStatusCodes.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
         this.clbStatusCodes.Location = new System.Drawing.Point(17, 102);
         this.clbStatusCodes.Name = "clbStatusCodes";
         this.radContextMenuManager1.SetRadContextMenu(this.clbStatusCodes, this.rmbStatus);
         this.clbStatusCodes.SelectLastAddedItem = false;
         this.clbStatusCodes.ShowColumnHeaders = false;
         this.clbStatusCodes.Size = new System.Drawing.Size(196, 276);
         this.clbStatusCodes.TabIndex = 63;
         // 
         // MembershipHistoryUserControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.lblStatus);
         this.Controls.Add(this.clbStatusCodes);
         this.Controls.Add(this.scYear);
         this.Controls.Add(this.lblYear);
         this.Controls.Add(this.tbReportTitle);
         this.Controls.Add(this.lblReportTitle);
         this.Name = "MembershipHistoryUserControl";
         this.Size = new System.Drawing.Size(339, 381);
         ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblYear)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.scYear)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.clbStatusCodes)).EndInit();
         this.ResumeLayout(false);
      }

      private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
      private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
      private prironor.Shared.CustomControls.MtLabelTitle lblYear;
      private prironor.Shared.CustomControls.MtSpinControl scYear;
      private prironor.Shared.CustomControls.MtLabelTitle lblStatus;
      private Telerik.WinControls.UI.RadCheckedListBox clbStatusCodes;
      private Telerik.WinControls.UI.RadContextMenu rmbStatus;
      private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManager1;
   }
}
