using prironor.Client.Common.UserControls.Email;
using prironor.Client.Common.UserControls.Frame;
using prironor.Enum;
using prironor.Shared.CustomControls;

namespace prironor.Client.Common.Views.Email
{
    partial class EmailProfileMaintView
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
            this.mtSeparatorHorz1 = new MtSeparatorHorz();
            this.ucParent = new EmailProfileParentUserControl();
            this.ucChild = new EmailProfileChildUserControl();
            this.mtTableLayoutPanel1 = new MtTableLayoutPanel();
            this.mtTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(580, 563);
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(5, 181);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(800, 2);
            this.mtSeparatorHorz1.TabIndex = 13;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // ucParent
            // 
            this.ucParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParent.Location = new System.Drawing.Point(8, 8);
            this.ucParent.Name = "ucParent";
            this.ucParent.Size = new System.Drawing.Size(794, 165);
            this.ucParent.TabIndex = 12;
            this.ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // ucChild
            // 
            this.ucChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucChild.Location = new System.Drawing.Point(8, 191);
            this.ucChild.MinimumSize = new System.Drawing.Size(789, 357);
            this.ucChild.Name = "ucChild";
            this.ucChild.Size = new System.Drawing.Size(794, 357);
            this.ucChild.TabIndex = 11;
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.mtTableLayoutPanel1.ColumnCount = 1;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.Controls.Add(this.ucChild, 0, 2);
            this.mtTableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 1);
            this.mtTableLayoutPanel1.Controls.Add(this.ucParent, 0, 0);
            this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.mtTableLayoutPanel1.RowCount = 3;
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.Size = new System.Drawing.Size(810, 552);
            this.mtTableLayoutPanel1.TabIndex = 14;
            // 
            // EmailProfileMaintView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(811, 601);
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(819, 623);
            this.Name = "EmailProfileMaintView";
            this.Text = "EmailProfileMaintView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.mtTableLayoutPanel1, 0);
            this.mtTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        private MtSeparatorHorz mtSeparatorHorz1;
        private EmailProfileParentUserControl ucParent;
        private EmailProfileChildUserControl ucChild;
        private MtTableLayoutPanel mtTableLayoutPanel1;
    }
}
