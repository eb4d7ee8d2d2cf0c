using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using prironor.Shared.Base;
using prironor.Client.Common.UserControls.StoredComments;
using System.Drawing;

namespace prironor.Client.Common.Views.StoredComments
{
    partial class StoredCommentsView
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components = null;


        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ucParent = new StoredCommentsParentUserControl();
            mtSeparatorHorz1 = new Shared.CustomControls.MtSeparatorHorz();
            ucChild = new StoredCommentsChildUserControl();
            mtTableLayoutPanel1 = new Shared.CustomControls.MtTableLayoutPanel();
            mtTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // MainButtonBar
            // 
            MainButtonBar.Location = new System.Drawing.Point(388, 402);
            // 
            // ucParent
            // 
            ucParent.Dock = DockStyle.Fill;
            ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            ucParent.Location = new System.Drawing.Point(8, 8);
            ucParent.Name = "ucParent";
            ucParent.Size = new System.Drawing.Size(615, 194);
            ucParent.TabIndex = 3;
            ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // mtSeparatorHorz1
            // 
            mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            mtSeparatorHorz1.BorderStyle = BorderStyle.Fixed3D;
            mtSeparatorHorz1.CausesValidation = false;
            mtSeparatorHorz1.Dock = DockStyle.Top;
            mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            mtSeparatorHorz1.Location = new System.Drawing.Point(5, 210);
            mtSeparatorHorz1.Margin = new Padding(0, 5, 0, 5);
            mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            mtSeparatorHorz1.Size = new System.Drawing.Size(621, 3);
            mtSeparatorHorz1.TabIndex = 5;
            // 
            // ucChild
            // 
            ucChild.Dock = DockStyle.Fill;
            ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            ucChild.Location = new System.Drawing.Point(8, 221);
            ucChild.Name = "ucChild";
            ucChild.Size = new System.Drawing.Size(615, 162);
            ucChild.TabIndex = 4;
            // 
            // mtTableLayoutPanel1
            // 
            mtTableLayoutPanel1.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mtTableLayoutPanel1.BackColor = SystemColors.Control;
            mtTableLayoutPanel1.ColumnCount = 1;
            mtTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle( SizeType.Percent, 100F));
            mtTableLayoutPanel1.Controls.Add(ucParent, 0, 0);
            mtTableLayoutPanel1.Controls.Add(mtSeparatorHorz1, 0, 1);
            mtTableLayoutPanel1.Controls.Add(ucChild, 0, 2);
            mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            mtTableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            mtTableLayoutPanel1.Padding = new Padding(5);
            mtTableLayoutPanel1.RowCount = 3;
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            mtTableLayoutPanel1.Size = new System.Drawing.Size(631, 391);
            mtTableLayoutPanel1.TabIndex = 6;
            // 
            // StoredCommentsView
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(631, 438);
            Controls.Add(mtTableLayoutPanel1);
            Name = "StoredCommentsView";
            Text = "StoredCommentsView";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(mtTableLayoutPanel1, 0);
            mtTableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private StoredCommentsParentUserControl ucParent;
        private Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private StoredCommentsChildUserControl ucChild;
        private Shared.CustomControls.MtTableLayoutPanel mtTableLayoutPanel1;
    }
}
