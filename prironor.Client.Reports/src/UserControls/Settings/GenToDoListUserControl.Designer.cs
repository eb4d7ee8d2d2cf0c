namespace prironor.Client.Reports.UserControls.Settings
{
    partial class GenToDoListUserControl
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
            this.lblReportTitle = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbReportTitle = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.gbCompleted = new prironor.Shared.CustomControls.MtGroupBox();
            this.ddToDoStatus = new prironor.Shared.CustomControls.MtComboBox();
            this.mtLabel1 = new prironor.Shared.CustomControls.MtLabel();
            this.tgFuture = new prironor.Shared.CustomControls.MtToggle();
            this.lblShowFriendsFamily = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCompleted)).BeginInit();
            this.gbCompleted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddToDoStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = false;
            this.lblReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportTitle.Location = new System.Drawing.Point(3, 3);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new System.Drawing.Size(71, 18);
            this.lblReportTitle.TabIndex = 24;
            this.lblReportTitle.Text = "Report Title";
            this.lblReportTitle.ThemeName = "ControlDefault";
            this.lblReportTitle.ToolTipText = null;
            // 
            // tbReportTitle
            // 
            this.tbReportTitle.Disabled = false;
            this.tbReportTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbReportTitle.IsReadOnlyMt = false;
            this.tbReportTitle.Location = new System.Drawing.Point(17, 24);
            this.tbReportTitle.MaxLength = 50;
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.ShowNullText = true;
            this.tbReportTitle.Size = new System.Drawing.Size(286, 20);
            this.tbReportTitle.TabIndex = 0;
            this.tbReportTitle.ToolTipText = null;
            // 
            // gbCompleted
            // 
            this.gbCompleted.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbCompleted.Controls.Add(this.ddToDoStatus);
            this.gbCompleted.Controls.Add(this.mtLabel1);
            this.gbCompleted.Controls.Add(this.tgFuture);
            this.gbCompleted.Controls.Add(this.lblShowFriendsFamily);
            this.gbCompleted.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gbCompleted.HeaderText = "Include";
            this.gbCompleted.Location = new System.Drawing.Point(3, 50);
            this.gbCompleted.Name = "gbCompleted";
            this.gbCompleted.Size = new System.Drawing.Size(300, 75);
            this.gbCompleted.TabIndex = 1;
            this.gbCompleted.Text = "Include";
            // 
            // ddToDoStatus
            // 
            this.ddToDoStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddToDoStatus.AutoSize = false;
            this.ddToDoStatus.DefaultItemsCountInDropDown = 20;
            this.ddToDoStatus.Disabled = false;
            this.ddToDoStatus.DropDownAnimationEnabled = true;
            this.ddToDoStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddToDoStatus.Location = new System.Drawing.Point(64, 22);
            this.ddToDoStatus.MaxDropDownItems = 20;
            this.ddToDoStatus.Name = "ddToDoStatus";
            this.ddToDoStatus.Size = new System.Drawing.Size(125, 20);
            this.ddToDoStatus.TabIndex = 0;
            this.ddToDoStatus.ThemeName = "ControlDefault";
            this.ddToDoStatus.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(11, 47);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(46, 20);
            this.mtLabel1.TabIndex = 20;
            this.mtLabel1.Text = "Future";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // tgFuture
            // 
            this.tgFuture.AllowAnimation = false;
            this.tgFuture.CausesValidation = false;
            this.tgFuture.Disabled = false;
            this.tgFuture.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgFuture.Location = new System.Drawing.Point(64, 47);
            this.tgFuture.Name = "tgFuture";
            this.tgFuture.OffText = "NO";
            this.tgFuture.OnText = "YES";
            this.tgFuture.Size = new System.Drawing.Size(50, 20);
            this.tgFuture.SwitchElasticity = 0.2D;
            this.tgFuture.TabIndex = 1;
            this.tgFuture.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tgFuture.ToolTipText = "Items with a future due date.";
            this.tgFuture.Value = false;
            // 
            // lblShowFriendsFamily
            // 
            this.lblShowFriendsFamily.AutoSize = false;
            this.lblShowFriendsFamily.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblShowFriendsFamily.Location = new System.Drawing.Point(11, 21);
            this.lblShowFriendsFamily.Name = "lblShowFriendsFamily";
            this.lblShowFriendsFamily.Size = new System.Drawing.Size(46, 20);
            this.lblShowFriendsFamily.TabIndex = 20;
            this.lblShowFriendsFamily.Text = "Status";
            this.lblShowFriendsFamily.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblShowFriendsFamily.ThemeName = "ControlDefault";
            this.lblShowFriendsFamily.ToolTipText = null;
            // 
            // GenToDoListUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbCompleted);
            this.Controls.Add(this.tbReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Name = "GenToDoListUserControl";
            this.Size = new System.Drawing.Size(325, 138);
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCompleted)).EndInit();
            this.gbCompleted.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddToDoStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowFriendsFamily)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Gets and sets the Size property.
        /// </summary>
        System.Drawing.Size prironor.Shared.Interfaces.UserControls.IReportSettingsUserControl.Size
        {
            get => base.Size;
            set => base.Size = value;
        }

        private prironor.Shared.CustomControls.MtLabelTitle lblReportTitle;
        private prironor.Shared.CustomControls.MtTextBoxControl tbReportTitle;
        private prironor.Shared.CustomControls.MtGroupBox gbCompleted;
        private prironor.Shared.CustomControls.MtLabel lblShowFriendsFamily;
        private prironor.Shared.CustomControls.MtLabel mtLabel1;
        private prironor.Shared.CustomControls.MtToggle tgFuture;
        private prironor.Shared.CustomControls.MtComboBox ddToDoStatus;
    }
}
