namespace prironor.Client.Members.Views
{
    partial class ChooseRandomMembersView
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
            this.ucMain = new prironor.Client.Members.UserControls.ChooseRandomMembersUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(278, 298);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMain.Location = new System.Drawing.Point(4, 4);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new System.Drawing.Size(513, 279);
            this.ucMain.TabIndex = 1;
            // 
            // ChooseRandomMembersView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 331);
            this.Controls.Add(this.ucMain);
            this.MinimumSize = new System.Drawing.Size(492, 306);
            this.Name = "ChooseRandomMembersView";
            this.Text = "ChooseRandomMembersView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private prironor.Client.Members.UserControls.ChooseRandomMembersUserControl ucMain;
    }
}
