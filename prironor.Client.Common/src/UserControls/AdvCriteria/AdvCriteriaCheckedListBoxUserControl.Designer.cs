namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class AdvCriteriaCheckedListBoxUserControl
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
            this.components = new System.ComponentModel.Container();
            this.ddCheckedListBox = new Telerik.WinControls.UI.RadCheckedDropDownList();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ddCheckedListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ddCheckedListBox
            // 
            this.ddCheckedListBox.AutoSize = false;
            this.ddCheckedListBox.DefaultItemsCountInDropDown = 20;
            this.ddCheckedListBox.Location = new System.Drawing.Point(0, 0);
            this.ddCheckedListBox.Name = "ddCheckedListBox";
            this.ddCheckedListBox.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ddCheckedListBox.Size = new System.Drawing.Size(200, 20);
            this.ddCheckedListBox.TabIndex = 1;
            // 
            // AdvCriteriaCheckedListBoxUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ddCheckedListBox);
            this.Name = "AdvCriteriaCheckedListBoxUserControl";
            this.Size = new System.Drawing.Size(233, 24);
            ((System.ComponentModel.ISupportInitialize)(this.ddCheckedListBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadCheckedDropDownList ddCheckedListBox;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
