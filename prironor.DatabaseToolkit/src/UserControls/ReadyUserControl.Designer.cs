using System.ComponentModel;
using prironor.Shared.CustomControls;


namespace prironor.DatabaseToolkit.UserControls
{
	public partial class ReadyUserControl
	{
		#region Windows.Forms Designer Generated Code
		private IContainer components = null;
		private MtLabelTitle lblTitle;
		private MtImageButton pbResultImage;
		private MtLabelTitle lblResultMessage;
		private MtLabelTitle lblInfo;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new prironor.Shared.CustomControls.MtLabelTitle();
			this.pbResultImage = new prironor.Shared.CustomControls.MtImageButton();
			this.lblResultMessage = new prironor.Shared.CustomControls.MtLabelTitle();
			this.lblInfo = new prironor.Shared.CustomControls.MtLabelTitle();
			((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = false;
			this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.ForeColor = System.Drawing.Color.Black;
			this.lblTitle.Location = new System.Drawing.Point(3, 3);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(519, 25);
			this.lblTitle.TabIndex = 27;
			this.lblTitle.Text = "Database Toolkit";
			this.lblTitle.ThemeName = "ControlDefault";
			this.lblTitle.ToolTipText = null;
			// 
			// pbResultImage
			// 
			this.pbResultImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pbResultImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbResultImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.pbResultImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.pbResultImage.Location = new System.Drawing.Point(5, 348);
			this.pbResultImage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.pbResultImage.Name = "pbResultImage";
			this.pbResultImage.RootElement.EnableBorderHighlight = false;
			this.pbResultImage.RootElement.EnableFocusBorder = false;
			this.pbResultImage.SecurityKeyword = prironor.Enum.SecurityKey.None;
			this.pbResultImage.Size = new System.Drawing.Size(29, 29);
			this.pbResultImage.TabIndex = 29;
			this.pbResultImage.ThemeName = "ControlDefault";
			this.pbResultImage.ToolTipText = "";
			this.pbResultImage.Visible = false;
			// 
			// lblResultMessage
			// 
			this.lblResultMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblResultMessage.AutoSize = false;
			this.lblResultMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblResultMessage.ForeColor = System.Drawing.Color.Navy;
			this.lblResultMessage.Location = new System.Drawing.Point(42, 345);
			this.lblResultMessage.Name = "lblResultMessage";
			this.lblResultMessage.Size = new System.Drawing.Size(579, 35);
			this.lblResultMessage.TabIndex = 28;
			this.lblResultMessage.Text = "Result Message...";
			this.lblResultMessage.ThemeName = "ControlDefault";
			this.lblResultMessage.ToolTipText = null;
			this.lblResultMessage.Visible = false;
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = false;
			this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblInfo.ForeColor = System.Drawing.Color.Black;
			this.lblInfo.Location = new System.Drawing.Point(5, 34);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(609, 86);
			this.lblInfo.TabIndex = 30;
			this.lblInfo.Text = "<html><p>The Database Toolkit includes several tools for performing various databa" +
    "se maintenance tasks.</p><p>Please choose an option from the menu on the left to " +
    "proceed, or Exit.</p></html>";
			this.lblInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.lblInfo.ThemeName = "ControlDefault";
			this.lblInfo.ToolTipText = null;
			// 
			// ReadyUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.pbResultImage);
			this.Controls.Add(this.lblResultMessage);
			this.Controls.Add(this.lblTitle);
			this.Name = "ReadyUserControl";
			this.Size = new System.Drawing.Size(635, 380);
			((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
