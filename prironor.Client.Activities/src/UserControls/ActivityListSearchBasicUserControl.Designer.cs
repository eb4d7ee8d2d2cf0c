namespace prironor.Client.Activities.UserControls
{
    partial class ActivityListSearchBasicUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.popTextContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.lblActivityName = new prironor.Shared.CustomControls.MtLabel();
            this.lblDescription = new prironor.Shared.CustomControls.MtLabel();
            this.lblActivityType = new prironor.Shared.CustomControls.MtLabel();
            this.tbActivityName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbDescription = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddActivityType = new prironor.Shared.CustomControls.MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivityName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivityName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivityType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblActivityName
            // 
            this.lblActivityName.AutoSize = false;
            this.lblActivityName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActivityName.ForeColor = System.Drawing.Color.Black;
            this.lblActivityName.Location = new System.Drawing.Point(3, 12);
            this.lblActivityName.Name = "lblActivityName";
            this.lblActivityName.Size = new System.Drawing.Size(100, 20);
            this.lblActivityName.TabIndex = 10;
            this.lblActivityName.Text = "Activity Name";
            this.lblActivityName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(3, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 20);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblActivityType
            // 
            this.lblActivityType.AutoSize = false;
            this.lblActivityType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActivityType.ForeColor = System.Drawing.Color.Black;
            this.lblActivityType.Location = new System.Drawing.Point(3, 64);
            this.lblActivityType.Name = "lblActivityType";
            this.lblActivityType.Size = new System.Drawing.Size(100, 20);
            this.lblActivityType.TabIndex = 12;
            this.lblActivityType.Text = "Activity Type";
            this.lblActivityType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbActivityName
            // 
            this.tbActivityName.Location = new System.Drawing.Point(109, 12);
            this.tbActivityName.MaxLength = 100;
            this.tbActivityName.Name = "tbActivityName";
            this.tbActivityName.Size = new System.Drawing.Size(300, 20);
            this.tbActivityName.TabIndex = 0;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(109, 38);
            this.tbDescription.MaxLength = 100;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(300, 20);
            this.tbDescription.TabIndex = 1;
            // 
            // ddActivityType
            // 
            this.ddActivityType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddActivityType.AutoSize = false;
            this.ddActivityType.DefaultItemsCountInDropDown = 20;
            this.ddActivityType.Location = new System.Drawing.Point(109, 64);
            this.ddActivityType.MaxDropDownItems = 20;
            this.ddActivityType.Name = "ddActivityType";
            this.ddActivityType.Size = new System.Drawing.Size(173, 20);
            this.ddActivityType.TabIndex = 2;
            // 
            // ActivityListSearchBasicUserControl
            // 
            this.Controls.Add(this.ddActivityType);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbActivityName);
            this.Controls.Add(this.lblActivityType);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblActivityName);
            this.Name = "ActivityListSearchBasicUserControl";
            this.Size = new System.Drawing.Size(613, 376);
            ((System.ComponentModel.ISupportInitialize)(this.lblActivityName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivityName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivityType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadContextMenu popTextContextMenu;
        private prironor.Shared.CustomControls.MtLabel lblActivityName;
        private prironor.Shared.CustomControls.MtLabel lblDescription;
        private prironor.Shared.CustomControls.MtLabel lblActivityType;
        private prironor.Shared.CustomControls.MtTextBoxControl tbActivityName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDescription;
        private prironor.Shared.CustomControls.MtComboBox ddActivityType;
    }
}
