using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using prironor.Client.Common.UserControls.Workspace;

namespace prironor.Client.Groups.Views
{
    partial class GroupListView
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

        #region Windows Forms designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucGroupList = new prironor.Client.Common.UserControls.Workspace.WorkspaceListUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ucGroupList
            // 
            this.ucGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGroupList.Location = new System.Drawing.Point(0, 0);
            this.ucGroupList.Name = "ucGroupList";
            this.ucGroupList.Size = new System.Drawing.Size(1016, 738);
            this.ucGroupList.TabIndex = 2;
            // 
            // GroupListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1016, 738);
            this.Controls.Add(this.ucGroupList);
            this.Name = "GroupListView";
            this.Text = "Group List";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private prironor.Client.Common.UserControls.Workspace.WorkspaceListUserControl ucGroupList;

        #endregion
    }
}
