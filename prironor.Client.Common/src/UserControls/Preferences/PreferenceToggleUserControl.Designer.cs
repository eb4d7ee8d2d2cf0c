namespace prironor.Client.Common.UserControls.Preferences {
    partial class PreferenceToggleUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tgToggle = new prironor.Shared.CustomControls.MtToggle();
            ((System.ComponentModel.ISupportInitialize)(this.tgToggle)).BeginInit();
            this.SuspendLayout();
            // 
            // tgToggle
            // 
            this.tgToggle.AllowAnimation = false;
            this.tgToggle.Disabled = false;
            this.tgToggle.Location = new System.Drawing.Point(3, 3);
            this.tgToggle.Name = "tgToggle";
            this.tgToggle.OffText = "NO";
            this.tgToggle.OnText = "YES";
            this.tgToggle.Size = new System.Drawing.Size(50, 20);
            this.tgToggle.SwitchElasticity = 0.2D;
            this.tgToggle.TabIndex = 0;
            this.tgToggle.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tgToggle.ToolTipText = null;
            // 
            // PreferenceToggleUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tgToggle);
            this.Name = "PreferenceToggleUserControl";
            this.Size = new System.Drawing.Size(82, 46);
            ((System.ComponentModel.ISupportInitialize)(this.tgToggle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtToggle tgToggle;
    }
}
