using prironor.Client.Activities.UserControls;
using System.ComponentModel;
using System.Windows.Forms;

namespace prironor.Client.Activities.Views {
	partial class ActivityRecordStdView {
		private IContainer components = null;
		private ActivityTabGeneralStdUserControl ucActivityGeneral;
		private Panel pnlDataPages;
		protected override void Dispose (bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent () {
			this.ucActivityGeneral = new ActivityTabGeneralStdUserControl();
			this.pnlDataPages = new Panel();
			this.pnlDataPages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// MainButtonBar
			// 
			this.MainButtonBar.Location = new System.Drawing.Point(445, 353);
			// 
			// ucActivityGeneral
			// 
			this.ucActivityGeneral.Dock = DockStyle.Fill;
			this.ucActivityGeneral.Location = new System.Drawing.Point(0, 0);
			this.ucActivityGeneral.Name = "ucActivityGeneral";
			this.ucActivityGeneral.Size = new System.Drawing.Size(682, 293);
			this.ucActivityGeneral.TabIndex = 2;
			this.ucActivityGeneral.WindowTitle = "General Info";
			// 
			// pnlDataPages
			// 
			this.pnlDataPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.pnlDataPages.Controls.Add(this.ucActivityGeneral);
			this.pnlDataPages.Location = new System.Drawing.Point(3, 50);
			this.pnlDataPages.Name = "pnlDataPages";
			this.pnlDataPages.Size = new System.Drawing.Size(682, 293);
			this.pnlDataPages.TabIndex = 3;
			// 
			// ActivityRecordStdView
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(687, 391);
			this.Controls.Add(this.pnlDataPages);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ActivityRecordStdView";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.MainButtonBar, 0);
			this.Controls.SetChildIndex(this.pnlDataPages, 0);
			this.pnlDataPages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
