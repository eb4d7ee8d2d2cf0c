namespace prironor.Client.Reports.UserControls
{
    partial class UdfReportLogoUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbLogoBox = new Telerik.WinControls.UI.RadPictureBox();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.btnDelete = new prironor.Shared.CustomControls.MtImageButtonField();
            this.btnBrowse = new prironor.Shared.CustomControls.MtImageButtonField();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogoBox
            // 
            this.pbLogoBox.Location = new System.Drawing.Point(3, 3);
            this.pbLogoBox.Name = "pbLogoBox";
            this.pbLogoBox.Size = new System.Drawing.Size(144, 144);
            this.pbLogoBox.TabIndex = 0;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(3, 157);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(146, 2);
            this.mtSeparatorHorz1.TabIndex = 3;
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDelete.Location = new System.Drawing.Point(3, 162);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnDelete.Size = new System.Drawing.Size(22, 22);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.ToolTipText = "";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnBrowse.Location = new System.Drawing.Point(125, 162);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnBrowse.Size = new System.Drawing.Size(22, 22);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.ToolTipText = "";
            // 
            // UdfReportLogoUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.pbLogoBox);
            this.Name = "UdfReportLogoUserControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(152, 187);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadPictureBox pbLogoBox;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private prironor.Shared.CustomControls.MtImageButtonField btnDelete;
        private prironor.Shared.CustomControls.MtImageButtonField btnBrowse;
    }
}
