namespace prironor.Client.Members.UserControls
{
    partial class MemberToDoChildUserControl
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
            this.tbDescription = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblDueDate = new prironor.Shared.CustomControls.MtLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblDescription = new prironor.Shared.CustomControls.MtLabelTitle();
            this.dtDueDate = new prironor.Shared.CustomControls.MtDateBox();
            this.tgCompleted = new prironor.Shared.CustomControls.MtToggle();
            this.lblCompleteNow = new prironor.Shared.CustomControls.MtLabel();
            this.lblPrompt = new prironor.Shared.CustomControls.MtLabel();
            this.sAdvanceDays = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblPrompt2 = new prironor.Shared.CustomControls.MtLabelTitle();
            this.lblCreated = new prironor.Shared.CustomControls.MtLabel();
            this.lblCompletedDate = new prironor.Shared.CustomControls.MtLabel();
            this.emCreatedDate = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.tbCreatedBy = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbCompletedBy = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.dtCompletedDate = new prironor.Shared.CustomControls.MtDateBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompleteNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAdvanceDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrompt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompletedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCreatedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompletedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCompletedDate)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDescription
            // 
            this.tbDescription.AutoScroll = true;
            this.tbDescription.IsReadOnlyMt = false;
            this.tbDescription.Location = new System.Drawing.Point(12, 28);
            this.tbDescription.MaxLength = 250;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ShowNullText = true;
            this.tbDescription.Size = new System.Drawing.Size(431, 77);
            this.tbDescription.TabIndex = 0;
            this.tbDescription.ThemeName = "ControlDefault";
            // 
            // lblDueDate
            // 
            this.lblDueDate.AutoSize = false;
            this.lblDueDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDueDate.ForeColor = System.Drawing.Color.Black;
            this.lblDueDate.Location = new System.Drawing.Point(3, 114);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(65, 16);
            this.lblDueDate.TabIndex = 43;
            this.lblDueDate.Text = "Due Date";
            this.lblDueDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDueDate.ThemeName = "ControlDefault";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Location = new System.Drawing.Point(12, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 18);
            this.lblDescription.TabIndex = 48;
            this.lblDescription.Text = "Description";
            this.lblDescription.ThemeName = "ControlDefault";
            // 
            // dtDueDate
            // 
            this.dtDueDate.AutoSize = false;
            this.dtDueDate.CausesValidation = false;
            this.dtDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDueDate.Location = new System.Drawing.Point(74, 111);
            this.dtDueDate.Name = "dtDueDate";
            this.dtDueDate.Size = new System.Drawing.Size(88, 20);
            this.dtDueDate.TabIndex = 2;
            this.dtDueDate.TabStop = false;
            this.dtDueDate.Text = "03/01/2020";
            this.dtDueDate.ThemeName = "ControlDefault";
            this.dtDueDate.Value = new System.DateTime(2020, 3, 1, 0, 0, 0, 0);
            // 
            // tgCompleted
            // 
            this.tgCompleted.Location = new System.Drawing.Point(393, 2);
            this.tgCompleted.Name = "tgCompleted";
            this.tgCompleted.OffText = "NO";
            this.tgCompleted.OnText = "YES";
            this.tgCompleted.Size = new System.Drawing.Size(50, 20);
            this.tgCompleted.TabIndex = 1;
            this.tgCompleted.ThemeName = "ControlDefault";
            // 
            // lblCompleteNow
            // 
            this.lblCompleteNow.AutoSize = false;
            this.lblCompleteNow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCompleteNow.ForeColor = System.Drawing.Color.Black;
            this.lblCompleteNow.Location = new System.Drawing.Point(322, 4);
            this.lblCompleteNow.Name = "lblCompleteNow";
            this.lblCompleteNow.Size = new System.Drawing.Size(65, 16);
            this.lblCompleteNow.TabIndex = 51;
            this.lblCompleteNow.Text = "Complete";
            this.lblCompleteNow.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCompleteNow.ThemeName = "ControlDefault";
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = false;
            this.lblPrompt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPrompt.ForeColor = System.Drawing.Color.Black;
            this.lblPrompt.Location = new System.Drawing.Point(3, 140);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(65, 16);
            this.lblPrompt.TabIndex = 52;
            this.lblPrompt.Text = "Prompt";
            this.lblPrompt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrompt.ThemeName = "ControlDefault";
            // 
            // sAdvanceDays
            // 
            this.sAdvanceDays.AutoSize = false;
            this.sAdvanceDays.CausesValidation = false;
            this.sAdvanceDays.Location = new System.Drawing.Point(74, 137);
            this.sAdvanceDays.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.sAdvanceDays.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.sAdvanceDays.Name = "sAdvanceDays";
            this.sAdvanceDays.ShowUpDownButtons = false;
            this.sAdvanceDays.Size = new System.Drawing.Size(43, 20);
            this.sAdvanceDays.TabIndex = 3;
            this.sAdvanceDays.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPrompt2
            // 
            this.lblPrompt2.AutoSize = false;
            this.lblPrompt2.Location = new System.Drawing.Point(119, 138);
            this.lblPrompt2.Name = "lblPrompt2";
            this.lblPrompt2.Size = new System.Drawing.Size(150, 18);
            this.lblPrompt2.TabIndex = 54;
            this.lblPrompt2.Text = "days before the Due Date";
            this.lblPrompt2.ThemeName = "ControlDefault";
            // 
            // lblCreated
            // 
            this.lblCreated.AutoSize = false;
            this.lblCreated.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCreated.ForeColor = System.Drawing.Color.Black;
            this.lblCreated.Location = new System.Drawing.Point(3, 165);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(65, 16);
            this.lblCreated.TabIndex = 55;
            this.lblCreated.Text = "Created";
            this.lblCreated.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCreated.ThemeName = "ControlDefault";
            // 
            // lblCompletedDate
            // 
            this.lblCompletedDate.AutoSize = false;
            this.lblCompletedDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCompletedDate.ForeColor = System.Drawing.Color.Black;
            this.lblCompletedDate.Location = new System.Drawing.Point(3, 191);
            this.lblCompletedDate.Name = "lblCompletedDate";
            this.lblCompletedDate.Size = new System.Drawing.Size(65, 16);
            this.lblCompletedDate.TabIndex = 56;
            this.lblCompletedDate.Text = "Completed";
            this.lblCompletedDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCompletedDate.ThemeName = "ControlDefault";
            // 
            // emCreatedDate
            // 
            this.emCreatedDate.AutoSize = false;
            this.emCreatedDate.BackColor = System.Drawing.SystemColors.Info;
            this.emCreatedDate.Location = new System.Drawing.Point(74, 162);
            this.emCreatedDate.Mask = "d";
            this.emCreatedDate.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.emCreatedDate.Name = "emCreatedDate";
            this.emCreatedDate.ReadOnly = true;
            this.emCreatedDate.SelectedText = "03";
            this.emCreatedDate.SelectionLength = 2;
            this.emCreatedDate.Size = new System.Drawing.Size(88, 20);
            this.emCreatedDate.TabIndex = 57;
            this.emCreatedDate.TabStop = false;
            this.emCreatedDate.Text = "03/11/2020";
            this.emCreatedDate.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // tbCreatedBy
            // 
            this.tbCreatedBy.BackColor = System.Drawing.SystemColors.Info;
            this.tbCreatedBy.IsReadOnly = true;
            this.tbCreatedBy.IsReadOnlyMt = true;
            this.tbCreatedBy.Location = new System.Drawing.Point(168, 162);
            this.tbCreatedBy.MaxLength = 100;
            this.tbCreatedBy.Name = "tbCreatedBy";
            this.tbCreatedBy.ShowNullText = true;
            this.tbCreatedBy.Size = new System.Drawing.Size(128, 20);
            this.tbCreatedBy.TabIndex = 58;
            this.tbCreatedBy.TabStop = false;
            // 
            // tbCompletedBy
            // 
            this.tbCompletedBy.BackColor = System.Drawing.SystemColors.Info;
            this.tbCompletedBy.IsReadOnly = true;
            this.tbCompletedBy.IsReadOnlyMt = true;
            this.tbCompletedBy.Location = new System.Drawing.Point(168, 188);
            this.tbCompletedBy.MaxLength = 100;
            this.tbCompletedBy.Name = "tbCompletedBy";
            this.tbCompletedBy.ShowNullText = true;
            this.tbCompletedBy.Size = new System.Drawing.Size(128, 20);
            this.tbCompletedBy.TabIndex = 59;
            this.tbCompletedBy.TabStop = false;
            // 
            // dtCompletedDate
            // 
            this.dtCompletedDate.AutoSize = false;
            this.dtCompletedDate.BackColor = System.Drawing.SystemColors.Info;
            this.dtCompletedDate.CausesValidation = false;
            this.dtCompletedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCompletedDate.Location = new System.Drawing.Point(74, 188);
            this.dtCompletedDate.Name = "dtCompletedDate";
            this.dtCompletedDate.Size = new System.Drawing.Size(88, 20);
            this.dtCompletedDate.TabIndex = 4;
            this.dtCompletedDate.TabStop = false;
            this.dtCompletedDate.ThemeName = "ControlDefault";
            this.dtCompletedDate.Value = new System.DateTime(((long)(0)));
            // 
            // MemberToDoChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dtCompletedDate);
            this.Controls.Add(this.tbCompletedBy);
            this.Controls.Add(this.tbCreatedBy);
            this.Controls.Add(this.emCreatedDate);
            this.Controls.Add(this.lblCompletedDate);
            this.Controls.Add(this.lblCreated);
            this.Controls.Add(this.lblPrompt2);
            this.Controls.Add(this.sAdvanceDays);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblCompleteNow);
            this.Controls.Add(this.tgCompleted);
            this.Controls.Add(this.dtDueDate);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblDueDate);
            this.Controls.Add(this.tbDescription);
            this.Name = "MemberToDoChildUserControl";
            this.Size = new System.Drawing.Size(462, 223);
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompleteNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sAdvanceDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrompt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompletedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCreatedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompletedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCompletedDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtTextBoxControl tbDescription;
        private prironor.Shared.CustomControls.MtLabel lblDueDate;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabelTitle lblDescription;
        private prironor.Shared.CustomControls.MtDateBox dtDueDate;
        private prironor.Shared.CustomControls.MtToggle tgCompleted;
        private prironor.Shared.CustomControls.MtLabel lblCompleteNow;
        private prironor.Shared.CustomControls.MtLabel lblPrompt;
        private prironor.Shared.CustomControls.MtSpinControl sAdvanceDays;
        private prironor.Shared.CustomControls.MtLabelTitle lblPrompt2;
        private prironor.Shared.CustomControls.MtLabel lblCreated;
        private prironor.Shared.CustomControls.MtLabel lblCompletedDate;
        private prironor.Shared.CustomControls.MtMaskedEditBox emCreatedDate;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCreatedBy;
        private prironor.Shared.CustomControls.MtTextBoxControl tbCompletedBy;
        private prironor.Shared.CustomControls.MtDateBox dtCompletedDate;
    }
}
