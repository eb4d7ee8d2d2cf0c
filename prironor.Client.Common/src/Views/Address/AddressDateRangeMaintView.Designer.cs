using prironor.Shared.CustomControls;

namespace prironor.Client.Common.Views.Address {
    partial class AddressDateRangeMaintView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ucParent = new prironor.Client.Common.UserControls.Address.AddressDateRangeParentUserControl();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.ucChild = new prironor.Client.Common.UserControls.Address.AddressDateRangeChildUserControl();
            this.mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            this.mtTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(80, 308);
            // 
            // ucParent
            // 
            this.ucParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParent.Location = new System.Drawing.Point(8, 8);
            this.ucParent.Name = "ucParent";
            this.ucParent.Size = new System.Drawing.Size(292, 194);
            this.ucParent.TabIndex = 3;
            this.ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(5, 210);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(298, 3);
            this.mtSeparatorHorz1.TabIndex = 5;
            // 
            // ucChild
            // 
            this.ucChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucChild.Location = new System.Drawing.Point(8, 221);
            this.ucChild.Name = "ucChild";
            this.ucChild.Size = new System.Drawing.Size(292, 66);
            this.ucChild.TabIndex = 4;
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.mtTableLayoutPanel1.ColumnCount = 1;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.Controls.Add(this.ucParent, 0, 0);
            this.mtTableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 1);
            this.mtTableLayoutPanel1.Controls.Add(this.ucChild, 0, 2);
            this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new System.Drawing.Point(2, 6);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.mtTableLayoutPanel1.RowCount = 3;
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.Size = new System.Drawing.Size(308, 295);
            this.mtTableLayoutPanel1.TabIndex = 6;
            // 
            // AddressDateRangeMaintView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(312, 346);
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(320, 376);
            this.Name = "AddressDateRangeMaintView";
            this.Text = "AddressDateRangeMaintView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.mtTableLayoutPanel1, 0);
            this.mtTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Client.Common.UserControls.Address.AddressDateRangeParentUserControl ucParent;
        private MtSeparatorHorz mtSeparatorHorz1;
        private prironor.Client.Common.UserControls.Address.AddressDateRangeChildUserControl ucChild;
        private MtTableLayoutPanel mtTableLayoutPanel1;
    }
}
