namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class EditAdvCriteriaUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ucParent = new EditAdvCriteriaParentUserControl();
            this.ucChild = new EditAdvCriteriaChildUserControl();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.btnSave = new prironor.Shared.CustomControls.MtButton();
            this.btnCancel = new prironor.Shared.CustomControls.MtButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // ucParent
            // 
            this.ucParent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucParent.Location = new System.Drawing.Point(0, 4);
            this.ucParent.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.ucParent.Name = "ucParent";
            this.ucParent.Size = new System.Drawing.Size(658, 182);
            this.ucParent.TabIndex = 1;
            this.ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // ucChild
            // 
            this.ucChild.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucChild.Location = new System.Drawing.Point(0, 210);
            this.ucChild.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.ucChild.Name = "ucChild";
            this.ucChild.Size = new System.Drawing.Size(656, 194);
            this.ucChild.TabIndex = 2;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(0, 202);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(656, 2);
            this.mtSeparatorHorz1.TabIndex = 3;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.CausesValidation = false;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(524, 407);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 24);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "OK";
            this.btnSave.ThemeName = "ControlDefault";
            this.btnSave.ToolTipText = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Location = new System.Drawing.Point(593, 407);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "ControlDefault";
            this.btnCancel.ToolTipText = "";
            // 
            // EditAdvCriteriaUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.mtSeparatorHorz1);
            this.Controls.Add(this.ucChild);
            this.Controls.Add(this.ucParent);
            this.Name = "EditAdvCriteriaUserControl";
            this.Size = new System.Drawing.Size(661, 436);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private EditAdvCriteriaParentUserControl ucParent;
        private EditAdvCriteriaChildUserControl ucChild;
        private prironor.Shared.CustomControls.MtSeparatorHorz mtSeparatorHorz1;
        private prironor.Shared.CustomControls.MtButton btnSave;
        private prironor.Shared.CustomControls.MtButton btnCancel;
    }
}
