namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class AdvCriteriaDropDownUserControl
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
            this.ddDropdown = new prironor.Shared.CustomControls.MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ddDropdown)).BeginInit();
            this.SuspendLayout();
            // 
            // ddDropdown
            // 
            this.ddDropdown.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDropdown.AutoSize = false;
            this.ddDropdown.DefaultItemsCountInDropDown = 20;
            this.ddDropdown.Location = new System.Drawing.Point(0, 0);
            this.ddDropdown.MaxDropDownItems = 20;
            this.ddDropdown.Name = "ddDropdown";
            this.ddDropdown.Size = new System.Drawing.Size(200, 20);
            this.ddDropdown.TabIndex = 5;
            this.ddDropdown.ThemeName = "ControlDefault";
            // 
            // AdvCriteriaDropDownUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddDropdown);
            this.Name = "AdvCriteriaDropDownUserControl";
            this.Size = new System.Drawing.Size(229, 22);
            ((System.ComponentModel.ISupportInitialize)(this.ddDropdown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.CustomControls.MtComboBox ddDropdown;
    }
}
