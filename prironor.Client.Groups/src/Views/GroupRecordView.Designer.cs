using prironor.Client.Groups.UserControls;

namespace prironor.Client.Groups.Views
{
    partial class GroupRecordView
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }

            base.Dispose( disposing );
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.ucGroupGeneral = new prironor.Client.Groups.UserControls.GroupTabGeneralUserControl();
            this.pnlDataPages = new System.Windows.Forms.Panel();
            this.pnlDataPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(713, 592);
            // 
            // ucGroupGeneral
            // 
            this.ucGroupGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGroupGeneral.Location = new System.Drawing.Point(0, 0);
            this.ucGroupGeneral.Name = "ucGroupGeneral";
            this.ucGroupGeneral.Size = new System.Drawing.Size(949, 533);
            this.ucGroupGeneral.TabIndex = 2;
            this.ucGroupGeneral.WindowTitle = "General Info";
            // 
            // pnlDataPages
            // 
            this.pnlDataPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDataPages.Controls.Add(this.ucGroupGeneral);
            this.pnlDataPages.Location = new System.Drawing.Point(0, 50);
            this.pnlDataPages.Name = "pnlDataPages";
            this.pnlDataPages.Size = new System.Drawing.Size(949, 533);
            this.pnlDataPages.TabIndex = 3;
            // 
            // GroupRecordView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(949, 625);
            this.Controls.Add(this.pnlDataPages);
            this.Name = "GroupRecordView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Controls.SetChildIndex(this.pnlDataPages, 0);
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.pnlDataPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private GroupTabGeneralUserControl ucGroupGeneral;
        private System.Windows.Forms.Panel pnlDataPages;

        #endregion
    }
}
