namespace prironor.Client.Common.UserControls.Search
{
    partial class WorkspaceSearchButtonBar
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
            this.btnLoad = new prironor.Shared.CustomControls.MtButton();
            this.btnSave = new prironor.Shared.CustomControls.MtButton();
            this.btnClear = new prironor.Shared.CustomControls.MtButton();
            this.btnSearch = new prironor.Shared.CustomControls.MtButton();
            this.btnClose = new prironor.Shared.CustomControls.MtButton();
            this.cbxAutoClose = new prironor.Shared.CustomControls.MtCheckbox();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutoClose)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLoad.Location = new System.Drawing.Point(8, 7);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnLoad.Size = new System.Drawing.Size(90, 24);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Load...";
            this.btnLoad.ThemeName = "ControlDefault";
            this.btnLoad.ToolTipText = "Load a saved search";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSave.Location = new System.Drawing.Point(104, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSave.Size = new System.Drawing.Size(90, 24);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save...";
            this.btnSave.ThemeName = "ControlDefault";
            this.btnSave.ToolTipText = "Save this search";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClear.Location = new System.Drawing.Point(200, 7);
            this.btnClear.Name = "btnClear";
            this.btnClear.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnClear.Size = new System.Drawing.Size(80, 24);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.ThemeName = "ControlDefault";
            this.btnClear.ToolTipText = "Clear the search";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSearch.Location = new System.Drawing.Point(496, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnSearch.Size = new System.Drawing.Size(85, 24);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.ThemeName = "ControlDefault";
            this.btnSearch.ToolTipText = "Run the search";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.Location = new System.Drawing.Point(587, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnClose.Size = new System.Drawing.Size(85, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.ThemeName = "ControlDefault";
            this.btnClose.ToolTipText = "Close this window";
            // 
            // cbxAutoClose
            // 
            this.cbxAutoClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxAutoClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbxAutoClose.Location = new System.Drawing.Point(392, 10);
            this.cbxAutoClose.Name = "cbxAutoClose";
            this.cbxAutoClose.Size = new System.Drawing.Size(98, 18);
            this.cbxAutoClose.TabIndex = 3;
            this.cbxAutoClose.Text = "Close on search";
            this.cbxAutoClose.ThemeName = "ControlDefault";
            this.cbxAutoClose.ToolTipText = "Close this window when the search runs";
            // 
            // WorkspaceSearchButtonBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cbxAutoClose);
            this.Name = "WorkspaceSearchButtonBar";
            this.Size = new System.Drawing.Size(681, 39);
            ((System.ComponentModel.ISupportInitialize)(this.btnLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAutoClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public prironor.Shared.CustomControls.MtButton btnLoad;
        public prironor.Shared.CustomControls.MtButton btnSave;
        public prironor.Shared.CustomControls.MtButton btnClear;
        public prironor.Shared.CustomControls.MtButton btnSearch;
        public prironor.Shared.CustomControls.MtButton btnClose;
        public prironor.Shared.CustomControls.MtCheckbox cbxAutoClose;
    }
}
