namespace prironor.Client.Common.UserControls.TextControl
{
    partial class TextControlUserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonBarEmail = new global::TXTextControl.ButtonBar();
            this.StatusBar = new global::TXTextControl.StatusBar();
            this.pnlForTextControlBorder = new global::Telerik.WinControls.UI.RadPanel();
            this.tcEditControl = new global::TXTextControl.TextControl();
            this.mailMerge1 = new global::TXTextControl.DocumentServer.MailMerge(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlForTextControlBorder)).BeginInit();
            this.pnlForTextControlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonBarEmail
            // 
            this.buttonBarEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBarEmail.Location = new System.Drawing.Point(0, 0);
            this.buttonBarEmail.Name = "buttonBarEmail";
            this.buttonBarEmail.Size = new System.Drawing.Size(600, 28);
            this.buttonBarEmail.TabIndex = 0;
            // 
            // StatusBar
            // 
            this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusBar.Location = new System.Drawing.Point(0, 378);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(600, 22);
            this.StatusBar.TabIndex = 2;
            // 
            // pnlForTextControlBorder
            // 
            this.pnlForTextControlBorder.Controls.Add(this.tcEditControl);
            this.pnlForTextControlBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForTextControlBorder.Location = new System.Drawing.Point(0, 28);
            this.pnlForTextControlBorder.Name = "pnlForTextControlBorder";
            this.pnlForTextControlBorder.Padding = new System.Windows.Forms.Padding(1);
            this.pnlForTextControlBorder.Size = new System.Drawing.Size(600, 350);
            this.pnlForTextControlBorder.TabIndex = 1;
            this.pnlForTextControlBorder.ThemeName = "ControlDefault";
            // 
            // tcEditControl
            // 
            this.tcEditControl.ButtonBar = this.buttonBarEmail;
            this.tcEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcEditControl.Font = new System.Drawing.Font("Arial", 10F);
            this.tcEditControl.Location = new System.Drawing.Point(1, 1);
            this.tcEditControl.Name = "tcEditControl";
            this.tcEditControl.Size = new System.Drawing.Size(598, 348);
            this.tcEditControl.StatusBar = this.StatusBar;
            this.tcEditControl.TabIndex = 0;
            // 
            // mailMerge1
            // 
            this.mailMerge1.TextComponent = this.tcEditControl;
            // 
            // TextControlUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlForTextControlBorder);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.buttonBarEmail);
            this.Name = "TextControlUserControl";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.pnlForTextControlBorder)).EndInit();
            this.pnlForTextControlBorder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
