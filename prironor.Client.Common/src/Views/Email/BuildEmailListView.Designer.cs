using prironor.Client.Common.UserControls.Email;

namespace prironor.Client.Common.Views.Email
{
    partial class BuildEmailListView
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
            this.ucBuildEmailList = new BuildEmailListUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(22, 86);
            // 
            // ucBuildEmailList
            // 
            this.ucBuildEmailList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucBuildEmailList.Location = new System.Drawing.Point(1, 2);
            this.ucBuildEmailList.Name = "ucBuildEmailList";
            this.ucBuildEmailList.Size = new System.Drawing.Size(262, 67);
            this.ucBuildEmailList.TabIndex = 1;
            // 
            // BuildEmailListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(264, 124);
            this.Controls.Add(this.ucBuildEmailList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BuildEmailListView";
            this.Text = "BuildEmailListView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucBuildEmailList, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        private BuildEmailListUserControl ucBuildEmailList;
    }
}
