namespace prironor.Client.Common.UserControls.Preferences
{
    partial class PreferenceSaveWindowStateUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private prironor.Shared.CustomControls.MtButton btnReset;
        private prironor.Shared.CustomControls.MtToggle tgToggle;
        private prironor.Shared.CustomControls.MtLabelTitle lblReset;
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
            this.btnReset = new prironor.Shared.CustomControls.MtButton();
            this.tgToggle = new prironor.Shared.CustomControls.MtToggle();
            this.lblReset = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgToggle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReset)).BeginInit();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.CausesValidation = false;
            this.btnReset.Disabled = false;
            this.btnReset.Hidden = false;
            this.btnReset.Location = new System.Drawing.Point(7, 96);
            this.btnReset.Name = "btnReset";
            this.btnReset.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnReset.Size = new System.Drawing.Size(77, 24);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "Reset";
            this.btnReset.ThemeName = "ControlDefault";
            this.btnReset.ToolTipText = "";
            // 
            // tgToggle
            // 
            this.tgToggle.AllowAnimation = false;
            this.tgToggle.Disabled = false;
            this.tgToggle.Location = new System.Drawing.Point(4, 3);
            this.tgToggle.Name = "tgToggle";
            this.tgToggle.OffText = "NO";
            this.tgToggle.OnText = "YES";
            this.tgToggle.Size = new System.Drawing.Size(50, 20);
            this.tgToggle.SwitchElasticity = 0.2D;
            this.tgToggle.TabIndex = 0;
            this.tgToggle.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgToggle.ToolTipText = null;
            // 
            // lblReset
            // 
            this.lblReset.AutoSize = false;
            this.lblReset.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReset.Location = new System.Drawing.Point(4, 50);
            this.lblReset.Name = "lblReset";
            this.lblReset.Size = new System.Drawing.Size(236, 40);
            this.lblReset.TabIndex = 20;
            this.lblReset.Text = "Clear all saved window sizes and positions and return to the system default settin" +
    "gs.";
            this.lblReset.ThemeName = "ControlDefault";
            this.lblReset.ToolTipText = null;
            // 
            // PreferenceSaveWindowStateUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblReset);
            this.Controls.Add(this.tgToggle);
            this.Name = "PreferenceSaveWindowStateUserControl";
            this.Size = new System.Drawing.Size(281, 132);
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgToggle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
