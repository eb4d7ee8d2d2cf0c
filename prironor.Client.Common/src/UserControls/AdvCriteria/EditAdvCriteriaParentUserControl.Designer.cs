namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class EditAdvCriteriaParentUserControl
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
            ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbListSettings).BeginInit();
            SuspendLayout();
            // 
            // pbListSettings
            // 
            pbListSettings.RootElement.EnableBorderHighlight = false;
            pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // EditAdvCriteriaParentUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Name = "EditAdvCriteriaParentUserControl";
            ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbListSettings).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
