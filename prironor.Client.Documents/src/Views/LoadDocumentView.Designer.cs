namespace prironor.Client.Documents.Views
{
	partial class LoadDocumentView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadDocumentView));
			this.btnDelete = new Shared.UserControls.ListDeleteButton();
			this.ucMain = new prironor.Client.Documents.UserControls.LoadDocumentUserControl();
			((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// MainButtonBar
			// 
			this.MainButtonBar.Location = new System.Drawing.Point(181, 279);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
			this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDelete.Location = new System.Drawing.Point(12, 276);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RootElement.EnableBorderHighlight = false;
			this.btnDelete.RootElement.EnableFocusBorder = false;
			this.btnDelete.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
			this.btnDelete.Size = new System.Drawing.Size(29, 29);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.ThemeName = "ControlDefault";
			this.btnDelete.ToolTipText = "";
			// 
			// ucMain
			// 
			this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ucMain.Location = new System.Drawing.Point(12, 12);
			this.ucMain.Name = "ucMain";
			this.ucMain.Size = new System.Drawing.Size(399, 256);
			this.ucMain.TabIndex = 3;
			// 
			// LoadDocumentView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(423, 312);
			this.Controls.Add(this.ucMain);
			this.Controls.Add(this.btnDelete);
			this.Name = "LoadDocumentView";
			this.Text = "";
			this.Controls.SetChildIndex(this.MainButtonBar, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.ucMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Shared.UserControls.ListDeleteButton btnDelete;
		private UserControls.LoadDocumentUserControl ucMain;
	}
}
