using prironor.Shared.CustomControls;

namespace prironor.Client.Common.UserControls.CustomFields
{
    partial class CustomFieldBoolean3StateUserControl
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
            this.ddDropdown.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddDropdown.AutoSize = false;
            this.ddDropdown.DefaultItemsCountInDropDown = 20;
            this.ddDropdown.Disabled = false;
            this.ddDropdown.DropDownAnimationEnabled = true;
            this.ddDropdown.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddDropdown.Location = new System.Drawing.Point(0, 0);
            this.ddDropdown.MaxDropDownItems = 20;
            this.ddDropdown.Name = "ddDropdown";
            this.ddDropdown.Size = new System.Drawing.Size(95, 20);
            this.ddDropdown.TabIndex = 5;
            this.ddDropdown.ThemeName = "ControlDefault";
            this.ddDropdown.ToolTipText = null;
            // 
            // CustomFieldBoolean3StateUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddDropdown);
            this.Name = "CustomFieldBoolean3StateUserControl";
            this.Size = new System.Drawing.Size(117, 21);
            ((System.ComponentModel.ISupportInitialize)(this.ddDropdown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtComboBox ddDropdown;
    }
}
