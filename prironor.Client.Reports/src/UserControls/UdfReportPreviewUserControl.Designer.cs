namespace prironor.Client.Reports.UserControls
{
   partial class UdfReportPreviewUserControl
   {
      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.lblNotice = new prironor.Shared.CustomControls.MtLabelTitle();
         this.indicatorBar = new Telerik.WinControls.UI.RadPanel();
         this.gvMain = new prironor.Shared.CustomControls.MtGrid();
         this.pnlLineNumber = new System.Windows.Forms.Panel();
         this.btnPrevLine = new prironor.Shared.CustomControls.MtButton();
         this.ddLineNumber = new prironor.Shared.CustomControls.MtComboBox();
         this.btnNextLine = new prironor.Shared.CustomControls.MtButton();
         this.btnAutoSizeChoice = new prironor.Shared.CustomControls.MtSplitButton();
         this.btnSizeCurrent = new Telerik.WinControls.UI.RadMenuItem();
         this.btnSizeAll = new Telerik.WinControls.UI.RadMenuItem();
         this.btnAutoSizeSimple = new prironor.Shared.CustomControls.MtButton();
         ((System.ComponentModel.ISupportInitialize)(this.indicatorBar)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.btnPrevLine)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ddLineNumber)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.btnNextLine)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.btnAutoSizeChoice)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.btnAutoSizeSimple)).BeginInit();
         this.pnlLineNumber.SuspendLayout();
         this.SuspendLayout();
         // 
         // lblNotice
         // 
         this.lblNotice.Location = new System.Drawing.Point(3, 3);
         this.lblNotice.Name = "lblNotice";
         this.lblNotice.Size = new System.Drawing.Size(646, 18);
         this.lblNotice.TabIndex = 0;
         this.lblNotice.Text = "Drag a column edge to change the field width. The bar shows the printable width.";
         // 
         // indicatorBar
         // 
         this.indicatorBar.Location = new System.Drawing.Point(3, 24);
         this.indicatorBar.Name = "indicatorBar";
         this.indicatorBar.Size = new System.Drawing.Size(646, 6);
         this.indicatorBar.TabIndex = 1;
         // 
         // gvMain
         // 
         this.gvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.gvMain.Location = new System.Drawing.Point(3, 33);
         this.gvMain.Name = "gvMain";
         this.gvMain.Size = new System.Drawing.Size(646, 86);
         this.gvMain.TabIndex = 2;
         // 
         // pnlLineNumber
         // 
         this.pnlLineNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.pnlLineNumber.BackColor = System.Drawing.Color.Transparent;
         this.pnlLineNumber.Controls.Add(this.btnPrevLine);
         this.pnlLineNumber.Controls.Add(this.ddLineNumber);
         this.pnlLineNumber.Controls.Add(this.btnNextLine);
         this.pnlLineNumber.Location = new System.Drawing.Point(3, 124);
         this.pnlLineNumber.Name = "pnlLineNumber";
         this.pnlLineNumber.Size = new System.Drawing.Size(220, 26);
         this.pnlLineNumber.TabIndex = 3;
         // 
         // btnPrevLine
         // 
         this.btnPrevLine.CausesValidation = false;
         this.btnPrevLine.Location = new System.Drawing.Point(0, 1);
         this.btnPrevLine.Name = "btnPrevLine";
         this.btnPrevLine.Size = new System.Drawing.Size(24, 24);
         this.btnPrevLine.TabIndex = 0;
         this.btnPrevLine.Text = "<";
         // 
         // ddLineNumber
         // 
         this.ddLineNumber.Location = new System.Drawing.Point(28, 2);
         this.ddLineNumber.Name = "ddLineNumber";
         this.ddLineNumber.Size = new System.Drawing.Size(160, 22);
         this.ddLineNumber.TabIndex = 1;
         // 
         // btnNextLine
         // 
         this.btnNextLine.CausesValidation = false;
         this.btnNextLine.Location = new System.Drawing.Point(192, 1);
         this.btnNextLine.Name = "btnNextLine";
         this.btnNextLine.Size = new System.Drawing.Size(24, 24);
         this.btnNextLine.TabIndex = 2;
         this.btnNextLine.Text = ">";
         // 
         // btnAutoSizeChoice
         // 
         this.btnAutoSizeChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAutoSizeChoice.CausesValidation = false;
         this.btnAutoSizeChoice.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.btnSizeCurrent,
            this.btnSizeAll});
         this.btnAutoSizeChoice.Location = new System.Drawing.Point(539, 125);
         this.btnAutoSizeChoice.Name = "btnAutoSizeChoice";
         this.btnAutoSizeChoice.Size = new System.Drawing.Size(110, 24);
         this.btnAutoSizeChoice.TabIndex = 4;
         // 
         // btnSizeCurrent
         // 
         this.btnSizeCurrent.Name = "btnSizeCurrent";
         // 
         // btnSizeAll
         // 
         this.btnSizeAll.Name = "btnSizeAll";
         // 
         // btnAutoSizeSimple
         // 
         this.btnAutoSizeSimple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAutoSizeSimple.CausesValidation = false;
         this.btnAutoSizeSimple.Location = new System.Drawing.Point(539, 125);
         this.btnAutoSizeSimple.Name = "btnAutoSizeSimple";
         this.btnAutoSizeSimple.Size = new System.Drawing.Size(110, 24);
         this.btnAutoSizeSimple.TabIndex = 5;
         // 
         // UdfReportPreviewUserControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.btnAutoSizeSimple);
         this.Controls.Add(this.btnAutoSizeChoice);
         this.Controls.Add(this.pnlLineNumber);
         this.Controls.Add(this.gvMain);
         this.Controls.Add(this.indicatorBar);
         this.Controls.Add(this.lblNotice);
         this.Name = "UdfReportPreviewUserControl";
         this.Size = new System.Drawing.Size(652, 154);
         ((System.ComponentModel.ISupportInitialize)(this.indicatorBar)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.btnPrevLine)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ddLineNumber)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.btnNextLine)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.btnAutoSizeChoice)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.btnAutoSizeSimple)).EndInit();
         this.pnlLineNumber.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion
   }
}
