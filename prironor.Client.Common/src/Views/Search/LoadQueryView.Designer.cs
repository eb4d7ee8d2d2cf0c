using prironor.Client.Common.UserControls.Search;
using prironor.Shared.CustomControls;

namespace prironor.Client.Common.Views.Search
{
    partial class LoadQueryView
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
            if(disposing && (components != null))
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
            this.btnLoadQuery = new prironor.Shared.CustomControls.MtButton();
            this.ucParent = new prironor.Client.Common.UserControls.Search.LoadQueryParentUserControl();
            this.ucChild = new prironor.Client.Common.UserControls.Search.LoadQueryChildUserControl();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadQuery)).BeginInit();
            this.mtTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(267, 398);
            // 
            // btnLoadQuery
            // 
            this.btnLoadQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadQuery.CausesValidation = false;
            this.btnLoadQuery.Disabled = false;
            this.btnLoadQuery.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLoadQuery.Hidden = false;
            this.btnLoadQuery.Location = new System.Drawing.Point(12, 398);
            this.btnLoadQuery.Name = "btnLoadQuery";
            this.btnLoadQuery.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnLoadQuery.Size = new System.Drawing.Size(110, 24);
            this.btnLoadQuery.TabIndex = 3;
            this.btnLoadQuery.Text = "Load";
            this.btnLoadQuery.ThemeName = "ControlDefault";
            this.btnLoadQuery.ToolTipText = "Load selected query";
            // 
            // ucParent
            // 
            this.ucParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParent.Location = new System.Drawing.Point(8, 8);
            this.ucParent.Name = "ucParent";
            this.ucParent.Size = new System.Drawing.Size(486, 291);
            this.ucParent.TabIndex = 4;
            this.ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // ucChild
            // 
            this.ucChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucChild.Location = new System.Drawing.Point(8, 317);
            this.ucChild.Name = "ucChild";
            this.ucChild.Size = new System.Drawing.Size(486, 60);
            this.ucChild.TabIndex = 5;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(5, 307);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(492, 2);
            this.mtSeparatorHorz1.TabIndex = 6;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mtTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.mtTableLayoutPanel1.ColumnCount = 1;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.Controls.Add(this.ucParent, 0, 0);
            this.mtTableLayoutPanel1.Controls.Add(this.ucChild, 0, 2);
            this.mtTableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 1);
            this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.mtTableLayoutPanel1.RowCount = 3;
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mtTableLayoutPanel1.Size = new System.Drawing.Size(502, 385);
            this.mtTableLayoutPanel1.TabIndex = 7;
            // 
            // LoadQueryView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(502, 427);
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.Controls.Add(this.btnLoadQuery);
            this.MinimumSize = new System.Drawing.Size(510, 457);
            this.Name = "LoadQueryView";
            this.Text = "Load Saved Query";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.btnLoadQuery, 0);
            this.Controls.SetChildIndex(this.mtTableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadQuery)).EndInit();
            this.mtTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtButton btnLoadQuery;
        private LoadQueryParentUserControl ucParent;
        private LoadQueryChildUserControl ucChild;
        private MtSeparatorHorz mtSeparatorHorz1;
        private MtTableLayoutPanel mtTableLayoutPanel1;
    }
}
