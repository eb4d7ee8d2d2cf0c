namespace prironor.Client.Common.UserControls.Email
{
    partial class EmailProfileSignaturePageUserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTextSig = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbTextSig = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblHtmlSig = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnLink = new prironor.Shared.CustomControls.MtButton();
            this.tcButtonBar = new global::TXTextControl.ButtonBar();
            this.pnlTextControlForBorder = new global::Telerik.WinControls.UI.RadPanel();
            this.tcTextControl = new global::TXTextControl.TextControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblTextSig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextSig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHtmlSig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTextControlForBorder)).BeginInit();
            this.pnlTextControlForBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTextSig
            // 
            this.lblTextSig.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblTextSig.Location = new System.Drawing.Point(8, 6);
            this.lblTextSig.Name = "lblTextSig";
            this.lblTextSig.Size = new System.Drawing.Size(200, 18);
            this.lblTextSig.TabIndex = 0;
            this.lblTextSig.Text = "Plain Text Signature";
            this.lblTextSig.ThemeName = "ControlDefault";
            // 
            // tbTextSig
            // 
            this.tbTextSig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbTextSig.Location = new System.Drawing.Point(8, 28);
            this.tbTextSig.MaxLength = 2000;
            this.tbTextSig.Multiline = true;
            this.tbTextSig.Name = "tbTextSig";
            this.tbTextSig.Size = new System.Drawing.Size(300, 286);
            this.tbTextSig.TabIndex = 1;
            this.tbTextSig.ThemeName = "ControlDefault";
            this.tbTextSig.ToolTipText = "Signature added to plain text messages";
            // 
            // lblHtmlSig
            // 
            this.lblHtmlSig.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblHtmlSig.Location = new System.Drawing.Point(320, 6);
            this.lblHtmlSig.Name = "lblHtmlSig";
            this.lblHtmlSig.Size = new System.Drawing.Size(200, 18);
            this.lblHtmlSig.TabIndex = 2;
            this.lblHtmlSig.Text = "HTML Signature";
            this.lblHtmlSig.ThemeName = "ControlDefault";
            // 
            // btnLink
            // 
            this.btnLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLink.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLink.Location = new System.Drawing.Point(681, 2);
            this.btnLink.Name = "btnLink";
            this.btnLink.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnLink.Size = new System.Drawing.Size(90, 24);
            this.btnLink.TabIndex = 3;
            this.btnLink.Text = "Insert Link...";
            this.btnLink.ThemeName = "ControlDefault";
            this.btnLink.ToolTipText = "Insert a hyperlink into the HTML signature";
            // 
            // tcButtonBar
            // 
            this.tcButtonBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcButtonBar.Dock = System.Windows.Forms.DockStyle.None;
            this.tcButtonBar.Location = new System.Drawing.Point(320, 28);
            this.tcButtonBar.Name = "tcButtonBar";
            this.tcButtonBar.Size = new System.Drawing.Size(451, 28);
            this.tcButtonBar.TabIndex = 4;
            // 
            // pnlTextControlForBorder
            // 
            this.pnlTextControlForBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTextControlForBorder.Controls.Add(this.tcTextControl);
            this.pnlTextControlForBorder.Location = new System.Drawing.Point(320, 58);
            this.pnlTextControlForBorder.Name = "pnlTextControlForBorder";
            this.pnlTextControlForBorder.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTextControlForBorder.Size = new System.Drawing.Size(451, 256);
            this.pnlTextControlForBorder.TabIndex = 5;
            this.pnlTextControlForBorder.ThemeName = "ControlDefault";
            // 
            // tcTextControl
            // 
            this.tcTextControl.ButtonBar = this.tcButtonBar;
            this.tcTextControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTextControl.Font = new System.Drawing.Font("Arial", 10F);
            this.tcTextControl.Location = new System.Drawing.Point(1, 1);
            this.tcTextControl.Name = "tcTextControl";
            this.tcTextControl.Size = new System.Drawing.Size(449, 254);
            this.tcTextControl.TabIndex = 0;
            // 
            // EmailProfileSignaturePageUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlTextControlForBorder);
            this.Controls.Add(this.tcButtonBar);
            this.Controls.Add(this.btnLink);
            this.Controls.Add(this.lblHtmlSig);
            this.Controls.Add(this.tbTextSig);
            this.Controls.Add(this.lblTextSig);
            this.Name = "EmailProfileSignaturePageUserControl";
            this.Size = new System.Drawing.Size(779, 322);
            ((System.ComponentModel.ISupportInitialize)(this.lblTextSig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextSig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHtmlSig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTextControlForBorder)).EndInit();
            this.pnlTextControlForBorder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
