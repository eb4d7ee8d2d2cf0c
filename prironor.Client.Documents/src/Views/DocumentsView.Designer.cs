namespace prironor.Client.Documents.Views
{
	partial class DocumentsView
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PageView = new prironor.Shared.CustomControls.MtPageStripView();
			this.pgDocument = new Telerik.WinControls.UI.RadPageViewPage();
			this.ucMain = new global::prironor.Client.Documents.UserControls.DocumentsUserControl();
			this.pgRecordList = new Telerik.WinControls.UI.RadPageViewPage();
			this.ucRecordList = new prironor.Client.Documents.UserControls.DocumentRecordListUserControl();
			((System.ComponentModel.ISupportInitialize)(this.PageView)).BeginInit();
			this.PageView.SuspendLayout();
			this.pgDocument.SuspendLayout();
			this.pgRecordList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// PageView
			// 
			this.PageView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PageView.Controls.Add(this.pgDocument);
			this.PageView.Controls.Add(this.pgRecordList);
			this.PageView.DefaultPage = this.pgDocument;
			this.PageView.Location = new System.Drawing.Point(9, 9);
			this.PageView.Margin = new System.Windows.Forms.Padding(0);
			this.PageView.Name = "PageView";
			this.PageView.SelectedPage = this.pgDocument;
			this.PageView.Size = new System.Drawing.Size(976, 655);
			this.PageView.TabIndex = 2;
			this.PageView.ThemeName = "ControlDefault";
			// 
			// pgDocument
			// 
			this.pgDocument.Controls.Add(this.ucMain);
			this.pgDocument.ItemSize = new System.Drawing.SizeF(101F, 28F);
			this.pgDocument.Location = new System.Drawing.Point(5, 32);
			this.pgDocument.Name = "pgDocument";
			this.pgDocument.Size = new System.Drawing.Size(966, 618);
			this.pgDocument.Text = "Document Editor";
			// 
			// ucMain
			// 
			this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ucMain.Location = new System.Drawing.Point(0, 3);
			this.ucMain.Name = "ucMain";
			this.ucMain.Size = new System.Drawing.Size(963, 612);
			this.ucMain.TabIndex = 0;
			// 
			// pgRecordList
			// 
			this.pgRecordList.Controls.Add(this.ucRecordList);
			this.pgRecordList.ItemSize = new System.Drawing.SizeF(71F, 28F);
			this.pgRecordList.Location = new System.Drawing.Point(5, 32);
			this.pgRecordList.Name = "pgRecordList";
			this.pgRecordList.Size = new System.Drawing.Size(966, 618);
			this.pgRecordList.Text = "Record List";
			// 
			// ucRecordList
			// 
			this.ucRecordList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ucRecordList.Location = new System.Drawing.Point(4, 4);
			this.ucRecordList.Name = "ucRecordList";
			this.ucRecordList.Size = new System.Drawing.Size(959, 611);
			this.ucRecordList.TabIndex = 0;
			// 
			// DocumentsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(994, 673);
			this.Controls.Add(this.PageView);
			this.Name = "DocumentsView";
			this.Text = "";
			((System.ComponentModel.ISupportInitialize)(this.PageView)).EndInit();
			this.PageView.ResumeLayout(false);
			this.pgDocument.ResumeLayout(false);
			this.pgRecordList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Shared.CustomControls.MtPageStripView PageView;
		private Telerik.WinControls.UI.RadPageViewPage pgDocument;
		private UserControls.DocumentsUserControl ucMain;
		private Telerik.WinControls.UI.RadPageViewPage pgRecordList;
		private UserControls.DocumentRecordListUserControl ucRecordList;
	}
}
