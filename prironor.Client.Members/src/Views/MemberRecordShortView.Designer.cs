using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Client.Members.UserControls;

namespace prironor.Client.Members.Views
{
    partial class MemberRecordShortView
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCustom1 = new prironor.Shared.CustomControls.MtButton();
            this.btnCustom2 = new prironor.Shared.CustomControls.MtButton();
            this.ucMemberGeneral = new prironor.Client.Members.UserControls.MemberTabGeneralUserControl();
            this.pnlDataPages = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.btnCustom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCustom2)).BeginInit();
            this.pnlDataPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(707, 591);
            // 
            // btnCustom1
            // 
            this.btnCustom1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCustom1.CausesValidation = false;
            this.btnCustom1.Disabled = false;
            this.btnCustom1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCustom1.Hidden = false;
            this.btnCustom1.Location = new System.Drawing.Point(12, 593);
            this.btnCustom1.Name = "btnCustom1";
            this.btnCustom1.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnCustom1.Size = new System.Drawing.Size(110, 24);
            this.btnCustom1.TabIndex = 3;
            this.btnCustom1.TabStop = false;
            this.btnCustom1.Text = "Custom";
            this.btnCustom1.ThemeName = "ControlDefault";
            this.btnCustom1.ToolTipText = "";
            this.btnCustom1.Visible = false;
            // 
            // btnCustom2
            // 
            this.btnCustom2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCustom2.CausesValidation = false;
            this.btnCustom2.Disabled = false;
            this.btnCustom2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCustom2.Hidden = false;
            this.btnCustom2.Location = new System.Drawing.Point(128, 593);
            this.btnCustom2.Name = "btnCustom2";
            this.btnCustom2.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnCustom2.Size = new System.Drawing.Size(110, 24);
            this.btnCustom2.TabIndex = 4;
            this.btnCustom2.TabStop = false;
            this.btnCustom2.Text = "Custom";
            this.btnCustom2.ThemeName = "ControlDefault";
            this.btnCustom2.ToolTipText = "";
            this.btnCustom2.Visible = false;
            // 
            // ucMemberGeneral
            // 
            this.ucMemberGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMemberGeneral.Location = new System.Drawing.Point(0, 0);
            this.ucMemberGeneral.Name = "ucMemberGeneral";
            this.ucMemberGeneral.Size = new System.Drawing.Size(948, 528);
            this.ucMemberGeneral.TabIndex = 6;
            this.ucMemberGeneral.WindowTitle = "General Info";
            // 
            // pnlDataPages
            // 
            this.pnlDataPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDataPages.Controls.Add(this.ucMemberGeneral);
            this.pnlDataPages.Location = new System.Drawing.Point(1, 50);
            this.pnlDataPages.Name = "pnlDataPages";
            this.pnlDataPages.Size = new System.Drawing.Size(948, 528);
            this.pnlDataPages.TabIndex = 7;
            // 
            // MemberRecordShortView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(949, 625);
            this.Controls.Add(this.pnlDataPages);
            this.Controls.Add(this.btnCustom2);
            this.Controls.Add(this.btnCustom1);
            this.Name = "MemberRecordShortView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.btnCustom1, 0);
            this.Controls.SetChildIndex(this.btnCustom2, 0);
            this.Controls.SetChildIndex(this.pnlDataPages, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnCustom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCustom2)).EndInit();
            this.pnlDataPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MtButton btnCustom1;
        private MtButton btnCustom2;
        private MemberTabGeneralUserControl ucMemberGeneral;
        private System.Windows.Forms.Panel pnlDataPages;
    }
}
