using prironor.Client.Common.UserControls.AdvCriteria;
using prironor.Client.Common.UserControls.Search;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.Views.Search
{
    partial class WorkspaceSearchView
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
            if(disposing && (components != null))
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
            this.pnlSearchType = new Telerik.WinControls.UI.RadPanel();
            this.lblSearchType = new System.Windows.Forms.LinkLabel();
            this.ucAdvancedSearch = new prironor.Client.Common.UserControls.AdvCriteria.EditAdvCriteriaUserControl();
            this.ucButtonBar = new prironor.Client.Common.UserControls.Search.WorkspaceSearchButtonBar();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchType)).BeginInit();
            this.pnlSearchType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSearchType
            // 
            this.pnlSearchType.BackColor = System.Drawing.Color.Transparent;
            this.pnlSearchType.Controls.Add(this.lblSearchType);
            this.pnlSearchType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchType.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchType.Name = "pnlSearchType";
            this.pnlSearchType.Size = new System.Drawing.Size(681, 26);
            this.pnlSearchType.TabIndex = 10;
            // 
            // lblSearchType
            // 
            this.lblSearchType.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lblSearchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchType.Location = new System.Drawing.Point(520, 4);
            this.lblSearchType.Name = "lblSearchType";
            this.lblSearchType.Size = new System.Drawing.Size(158, 18);
            this.lblSearchType.TabIndex = 1;
            this.lblSearchType.TabStop = true;
            this.lblSearchType.Text = "Advanced Search";
            this.lblSearchType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucAdvancedSearch
            // 
            this.ucAdvancedSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAdvancedSearch.Location = new System.Drawing.Point(12, 34);
            this.ucAdvancedSearch.Name = "ucAdvancedSearch";
            this.ucAdvancedSearch.Size = new System.Drawing.Size(661, 449);
            this.ucAdvancedSearch.TabIndex = 11;
            this.ucAdvancedSearch.Visible = false;
            // 
            // ucButtonBar
            // 
            this.ucButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucButtonBar.Location = new System.Drawing.Point(0, 487);
            this.ucButtonBar.Name = "ucButtonBar";
            this.ucButtonBar.Size = new System.Drawing.Size(681, 39);
            this.ucButtonBar.TabIndex = 9;
            // 
            // WorkspaceSearchView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(681, 531);
            this.Controls.Add(this.pnlSearchType);
            this.Controls.Add(this.ucAdvancedSearch);
            this.Controls.Add(this.ucButtonBar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(589, 561);
            this.Name = "WorkspaceSearchView";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search";
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchType)).EndInit();
            this.pnlSearchType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WorkspaceSearchButtonBar ucButtonBar;
        private EditAdvCriteriaUserControl ucAdvancedSearch;
        private RadPanel pnlSearchType;
        private System.Windows.Forms.LinkLabel lblSearchType;
    }
}
