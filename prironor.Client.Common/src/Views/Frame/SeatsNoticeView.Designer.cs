using prironor.Client.Common.UserControls.Frame;

namespace prironor.Client.Common.Views.Frame
{
    partial class SeatsNoticeView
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
            this.ucSeatNotice = new SeatsNoticeUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSeatNotice
            // 
            this.ucSeatNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSeatNotice.Location = new System.Drawing.Point(0, 0);
            this.ucSeatNotice.Name = "ucSeatNotice";
            this.ucSeatNotice.Size = new System.Drawing.Size(549, 358);
            this.ucSeatNotice.TabIndex = 1;
            this.ucSeatNotice.TitleText = null;
            // 
            // SeatsNoticeView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(549, 358);
            this.ControlBox = false;
            this.Controls.Add(this.ucSeatNotice);
            this.MaximizeBox = false;
            this.Name = "SeatsNoticeView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "No Available Seats";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        private SeatsNoticeUserControl ucSeatNotice;


    }
}
