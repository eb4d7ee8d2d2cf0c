using prironor.Client.Common.UserControls.Email;

namespace prironor.Client.Common.Views.Email
{
    partial class RemoveEmailAddressView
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
            this.ucRemoveAddress = new RemoveEmailAddressUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(200, 206);
            // 
            // ucRemoveAddress
            // 
            this.ucRemoveAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucRemoveAddress.Location = new System.Drawing.Point(2, 6);
            this.ucRemoveAddress.Name = "ucRemoveAddress";
            this.ucRemoveAddress.Size = new System.Drawing.Size(437, 189);
            this.ucRemoveAddress.TabIndex = 1;
            // 
            // RemoveEmailAddressView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(442, 240);
            this.Controls.Add(this.ucRemoveAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RemoveEmailAddressView";
            this.Text = "RemoveEmailAddressView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucRemoveAddress, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        private RemoveEmailAddressUserControl ucRemoveAddress;
    }
}
