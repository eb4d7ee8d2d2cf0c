using prironor.Shared.CustomControls;

namespace prironor.Client.Common.UserControls.CustomFields
{
    partial class CustomFieldTextUserControl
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
            this.tbText = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.Disabled = false;
            this.tbText.IsReadOnlyMt = false;
            this.tbText.Location = new System.Drawing.Point(0, 0);
            this.tbText.MaxLength = 40;
            this.tbText.Name = "tbText";
            this.tbText.ShowNullText = true;
            this.tbText.Size = new System.Drawing.Size(225, 20);
            this.tbText.TabIndex = 1;
            this.tbText.ThemeName = "ControlDefault";
            this.tbText.ToolTipText = null;
            // 
            // CustomFieldTextUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbText);
            this.Name = "CustomFieldTextUserControl";
            this.Size = new System.Drawing.Size(245, 21);
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtTextBoxControl tbText;
    }
}
