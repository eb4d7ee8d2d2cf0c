namespace prironor.Client.Common.Views.TextControl
{
    partial class PreviewView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tcPreviewControl = new TXTextControl.TextControl();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.btnSendOptions = new prironor.Shared.CustomControls.MtSplitButton();
            this.btnCancel = new prironor.Shared.CustomControls.MtButton();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tcPreviewControl
            // 
            this.tcPreviewControl.BorderStyle = TXTextControl.BorderStyle.Fixed3D;
            this.tcPreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPreviewControl.Font = new System.Drawing.Font("Arial", 10F);
            this.tcPreviewControl.FormattingPrinter = "Standard";
            this.tcPreviewControl.Location = new System.Drawing.Point(0, 0);
            this.tcPreviewControl.Name = "tcPreviewControl";
            this.tcPreviewControl.Size = new System.Drawing.Size(565, 342);
            this.tcPreviewControl.TabIndex = 0;
            this.tcPreviewControl.Text = "Preview...";
            this.tcPreviewControl.UserNames = null;
            this.tcPreviewControl.ViewMode = TXTextControl.ViewMode.Web;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.btnSendOptions);
            this.buttonPanel.Controls.Add(this.btnCancel);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 342);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(565, 40);
            this.buttonPanel.TabIndex = 1;
            // 
            // btnSendOptions
            // 
            this.btnSendOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendOptions.CausesValidation = false;
            this.btnSendOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSendOptions.Location = new System.Drawing.Point(332, 8);
            this.btnSendOptions.Name = "btnSendOptions";
            this.btnSendOptions.Size = new System.Drawing.Size(110, 24);
            this.btnSendOptions.TabIndex = 1;
            this.btnSendOptions.Text = "mtSplitButton1";
            this.btnSendOptions.ThemeName = "ControlDefault";
            this.btnSendOptions.ToolTip = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Disabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCancel.Hidden = false;
            this.btnCancel.Location = new System.Drawing.Point(448, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnCancel.Size = new System.Drawing.Size(110, 24);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "ControlDefault";
            this.btnCancel.ToolTipText = "";
            // 
            // PreviewView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(565, 382);
            this.Controls.Add(this.tcPreviewControl);
            this.Controls.Add(this.buttonPanel);
            this.Name = "PreviewView";
            this.Text = "Preview";
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSendOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TXTextControl.TextControl tcPreviewControl;
        private System.Windows.Forms.Panel buttonPanel;
        private prironor.Shared.CustomControls.MtSplitButton btnSendOptions;
        private prironor.Shared.CustomControls.MtButton btnCancel;
    }
}
