namespace prironor.Client.Common.UserControls.Frame
{
	partial class TipOfTheDayUserControl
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
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnTurnOff = new System.Windows.Forms.LinkLabel();
			this.todImage = new System.Windows.Forms.PictureBox();
			this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
			this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblMessage = new prironor.Shared.CustomControls.MtLabelTitle();
			((System.ComponentModel.ISupportInitialize)(this.todImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblMessage)).BeginInit();
			this.SuspendLayout();
			// 
			// btnTurnOff
			// 
			this.btnTurnOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTurnOff.AutoSize = true;
			this.btnTurnOff.Location = new System.Drawing.Point(295, 0);
			this.btnTurnOff.Name = "btnTurnOff";
			this.btnTurnOff.Size = new System.Drawing.Size(46, 13);
			this.btnTurnOff.TabIndex = 1;
			this.btnTurnOff.TabStop = true;
			this.btnTurnOff.Text = "Turn Off";
			this.btnTurnOff.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// todImage
			// 
			this.todImage.BackColor = System.Drawing.Color.Transparent;
			this.todImage.Enabled = false;
			this.todImage.Image = global::prironor.Client.Common.Properties.Resources.LightBulb_32x32;
			this.todImage.Location = new System.Drawing.Point(3, 3);
			this.todImage.Name = "todImage";
			this.todImage.Size = new System.Drawing.Size(32, 32);
			this.todImage.TabIndex = 2;
			this.todImage.TabStop = false;
			// 
			// mtLabelTitle1
			// 
			this.mtLabelTitle1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mtLabelTitle1.AutoSize = false;
			this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mtLabelTitle1.Location = new System.Drawing.Point(41, 3);
			this.mtLabelTitle1.Name = "mtLabelTitle1";
			this.mtLabelTitle1.Size = new System.Drawing.Size(210, 18);
			this.mtLabelTitle1.TabIndex = 3;
			this.mtLabelTitle1.Text = "Did you know...";
			this.mtLabelTitle1.ThemeName = "ControlDefault";
			this.mtLabelTitle1.ToolTipText = null;
			// 
			// mtSeparatorHorz1
			// 
			this.mtSeparatorHorz1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
			this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mtSeparatorHorz1.CausesValidation = false;
			this.tableLayoutPanel1.SetColumnSpan(this.mtSeparatorHorz1, 3);
			this.mtSeparatorHorz1.Location = new System.Drawing.Point(0, 43);
			this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
			this.mtSeparatorHorz1.Size = new System.Drawing.Size(344, 2);
			this.mtSeparatorHorz1.TabIndex = 4;
			this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.lblMessage, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnTurnOff, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.mtLabelTitle1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.todImage, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(344, 203);
			this.tableLayoutPanel1.TabIndex = 5;
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMessage.AutoSize = false;
			this.tableLayoutPanel1.SetColumnSpan(this.lblMessage, 3);
			this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(3, 53);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
			this.lblMessage.Size = new System.Drawing.Size(338, 147);
			this.lblMessage.TabIndex = 1;
			this.lblMessage.Text = "Don\'t run with scissors!";
			this.lblMessage.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.lblMessage.ThemeName = "ControlDefault";
			this.lblMessage.ToolTipText = null;
			// 
			// TipOfTheDayUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "TipOfTheDayUserControl";
			this.Size = new System.Drawing.Size(344, 203);
			((System.ComponentModel.ISupportInitialize)(this.todImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblMessage)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.LinkLabel btnTurnOff;
		private System.Windows.Forms.PictureBox todImage;
		private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
		private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private prironor.Shared.CustomControls.MtLabelTitle lblMessage;
	}
}
