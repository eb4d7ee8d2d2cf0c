namespace prironor.Client.Members.UserControls
{
    partial class MemberActivityAttendanceChildUserControl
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
            this.lblActivity = new prironor.Shared.CustomControls.MtLabel();
            this.ddActivity = new prironor.Shared.CustomControls.MtComboBox();
            this.lblStatus = new prironor.Shared.CustomControls.MtLabel();
            this.ddStatus = new prironor.Shared.CustomControls.MtComboBox();
            this.lblRole = new prironor.Shared.CustomControls.MtLabel();
            this.ddRole = new prironor.Shared.CustomControls.MtComboBox();
            this.lblStart = new prironor.Shared.CustomControls.MtLabel();
            this.dtStartDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtStartTime = new prironor.Shared.CustomControls.MtMaskedTimeBox();
            this.lblEnd = new prironor.Shared.CustomControls.MtLabel();
            this.dtEndDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtEndTime = new prironor.Shared.CustomControls.MtMaskedTimeBox();
            this.lblSponsor = new prironor.Shared.CustomControls.MtLabel();
            this.tbSponsor = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnSponsor = new prironor.Shared.UserControls.MemberQuickSelectButton();
            this.btnClearSponsor = new prironor.Shared.CustomControls.MtButton();
            this.lblComments = new prironor.Shared.CustomControls.MtLabel();
            this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnStoredComments = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.btnPostings = new prironor.Shared.CustomControls.MtButton();
            this.emPostingBalance = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.btnGuests = new prironor.Shared.CustomControls.MtButton();
            this.tbGuestTotal = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSponsor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSponsor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSponsor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearSponsor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPostings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emPostingBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGuests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGuestTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblActivity
            // 
            this.lblActivity.AutoSize = false;
            this.lblActivity.Location = new System.Drawing.Point(4, 4);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(70, 20);
            this.lblActivity.Text = "Activity";
            this.lblActivity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActivity.ThemeName = "ControlDefault";
            // 
            // ddActivity
            // 
            this.ddActivity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddActivity.AutoSize = false;
            this.ddActivity.DefaultItemsCountInDropDown = 20;
            this.ddActivity.Location = new System.Drawing.Point(80, 4);
            this.ddActivity.MaxDropDownItems = 20;
            this.ddActivity.Name = "ddActivity";
            this.ddActivity.Size = new System.Drawing.Size(290, 20);
            this.ddActivity.TabIndex = 0;
            this.ddActivity.ThemeName = "ControlDefault";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Location = new System.Drawing.Point(4, 30);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(70, 20);
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Location = new System.Drawing.Point(80, 30);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(200, 20);
            this.ddStatus.TabIndex = 1;
            this.ddStatus.ThemeName = "ControlDefault";
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = false;
            this.lblRole.Location = new System.Drawing.Point(4, 56);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(70, 20);
            this.lblRole.Text = "Role";
            this.lblRole.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRole.ThemeName = "ControlDefault";
            // 
            // ddRole
            // 
            this.ddRole.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddRole.AutoSize = false;
            this.ddRole.DefaultItemsCountInDropDown = 20;
            this.ddRole.Location = new System.Drawing.Point(80, 56);
            this.ddRole.MaxDropDownItems = 20;
            this.ddRole.Name = "ddRole";
            this.ddRole.Size = new System.Drawing.Size(200, 20);
            this.ddRole.TabIndex = 2;
            this.ddRole.ThemeName = "ControlDefault";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = false;
            this.lblStart.Location = new System.Drawing.Point(4, 82);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(70, 20);
            this.lblStart.Text = "Start";
            this.lblStart.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStart.ThemeName = "ControlDefault";
            // 
            // dtStartDate
            // 
            this.dtStartDate.AutoSize = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(80, 82);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(95, 20);
            this.dtStartDate.TabIndex = 3;
            this.dtStartDate.ThemeName = "ControlDefault";
            // 
            // dtStartTime
            // 
            this.dtStartTime.AutoSize = false;
            this.dtStartTime.Location = new System.Drawing.Point(180, 82);
            this.dtStartTime.Mask = "hh:mm tt";
            this.dtStartTime.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.Size = new System.Drawing.Size(80, 20);
            this.dtStartTime.TabIndex = 4;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = false;
            this.lblEnd.Location = new System.Drawing.Point(4, 108);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(70, 20);
            this.lblEnd.Text = "End";
            this.lblEnd.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEnd.ThemeName = "ControlDefault";
            // 
            // dtEndDate
            // 
            this.dtEndDate.AutoSize = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(80, 108);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(95, 20);
            this.dtEndDate.TabIndex = 5;
            this.dtEndDate.ThemeName = "ControlDefault";
            // 
            // dtEndTime
            // 
            this.dtEndTime.AutoSize = false;
            this.dtEndTime.Location = new System.Drawing.Point(180, 108);
            this.dtEndTime.Mask = "hh:mm tt";
            this.dtEndTime.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.Size = new System.Drawing.Size(80, 20);
            this.dtEndTime.TabIndex = 6;
            // 
            // lblSponsor
            // 
            this.lblSponsor.AutoSize = false;
            this.lblSponsor.Location = new System.Drawing.Point(4, 134);
            this.lblSponsor.Name = "lblSponsor";
            this.lblSponsor.Size = new System.Drawing.Size(70, 20);
            this.lblSponsor.Text = "Sponsor";
            this.lblSponsor.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSponsor.ThemeName = "ControlDefault";
            // 
            // tbSponsor
            // 
            this.tbSponsor.AutoSize = false;
            this.tbSponsor.IsReadOnlyMt = true;
            this.tbSponsor.TabStop = false;
            this.tbSponsor.Location = new System.Drawing.Point(80, 134);
            this.tbSponsor.Name = "tbSponsor";
            this.tbSponsor.Size = new System.Drawing.Size(200, 20);
            this.tbSponsor.TabIndex = 7;
            this.tbSponsor.ThemeName = "ControlDefault";
            // 
            // btnSponsor
            // 
            this.btnSponsor.Location = new System.Drawing.Point(284, 133);
            this.btnSponsor.Name = "btnSponsor";
            this.btnSponsor.Size = new System.Drawing.Size(22, 22);
            this.btnSponsor.TabIndex = 8;
            this.btnSponsor.TabStop = false;
            // 
            // btnClearSponsor
            // 
            this.btnClearSponsor.Location = new System.Drawing.Point(310, 133);
            this.btnClearSponsor.Name = "btnClearSponsor";
            this.btnClearSponsor.Size = new System.Drawing.Size(60, 22);
            this.btnClearSponsor.TabIndex = 9;
            this.btnClearSponsor.Text = "Clear";
            this.btnClearSponsor.ThemeName = "ControlDefault";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Location = new System.Drawing.Point(4, 160);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(70, 20);
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            // 
            // tbComments
            // 
            this.tbComments.AutoSize = false;
            this.tbComments.Multiline = true;
            this.tbComments.Location = new System.Drawing.Point(80, 160);
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(290, 44);
            this.tbComments.TabIndex = 10;
            this.tbComments.ThemeName = "ControlDefault";
            // 
            // btnStoredComments
            // 
            this.btnStoredComments.Location = new System.Drawing.Point(374, 160);
            this.btnStoredComments.Name = "btnStoredComments";
            this.btnStoredComments.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComments.TabIndex = 11;
            this.btnStoredComments.TabStop = false;
            // 
            // btnPostings
            // 
            this.btnPostings.Location = new System.Drawing.Point(80, 212);
            this.btnPostings.Name = "btnPostings";
            this.btnPostings.Size = new System.Drawing.Size(110, 22);
            this.btnPostings.TabIndex = 12;
            this.btnPostings.Text = "Postings...";
            this.btnPostings.ThemeName = "ControlDefault";
            // 
            // emPostingBalance
            // 
            this.emPostingBalance.AutoSize = false;
            this.emPostingBalance.Location = new System.Drawing.Point(196, 213);
            this.emPostingBalance.Mask = "C";
            this.emPostingBalance.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emPostingBalance.Name = "emPostingBalance";
            this.emPostingBalance.ReadOnly = true;
            this.emPostingBalance.Size = new System.Drawing.Size(80, 20);
            this.emPostingBalance.TabIndex = 13;
            this.emPostingBalance.TabStop = false;
            // 
            // btnGuests
            // 
            this.btnGuests.Location = new System.Drawing.Point(80, 240);
            this.btnGuests.Name = "btnGuests";
            this.btnGuests.Size = new System.Drawing.Size(110, 22);
            this.btnGuests.TabIndex = 14;
            this.btnGuests.Text = "Guests...";
            this.btnGuests.ThemeName = "ControlDefault";
            // 
            // tbGuestTotal
            // 
            this.tbGuestTotal.AutoSize = false;
            this.tbGuestTotal.IsReadOnlyMt = true;
            this.tbGuestTotal.TabStop = false;
            this.tbGuestTotal.Location = new System.Drawing.Point(196, 241);
            this.tbGuestTotal.Name = "tbGuestTotal";
            this.tbGuestTotal.Size = new System.Drawing.Size(80, 20);
            this.tbGuestTotal.TabIndex = 15;
            this.tbGuestTotal.ThemeName = "ControlDefault";
            // 
            // MemberActivityAttendanceChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblActivity);
            this.Controls.Add(this.ddActivity);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.ddStatus);
            this.Controls.Add(this.lblRole);
            this.Controls.Add(this.ddRole);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.dtStartTime);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.dtEndTime);
            this.Controls.Add(this.lblSponsor);
            this.Controls.Add(this.tbSponsor);
            this.Controls.Add(this.btnSponsor);
            this.Controls.Add(this.btnClearSponsor);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.btnStoredComments);
            this.Controls.Add(this.btnPostings);
            this.Controls.Add(this.emPostingBalance);
            this.Controls.Add(this.btnGuests);
            this.Controls.Add(this.tbGuestTotal);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Name = "MemberActivityAttendanceChildUserControl";
            this.Size = new System.Drawing.Size(400, 268);
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSponsor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSponsor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSponsor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearSponsor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPostings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emPostingBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGuests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGuestTotal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblActivity;
        private prironor.Shared.CustomControls.MtComboBox ddActivity;
        private prironor.Shared.CustomControls.MtLabel lblStatus;
        private prironor.Shared.CustomControls.MtComboBox ddStatus;
        private prironor.Shared.CustomControls.MtLabel lblRole;
        private prironor.Shared.CustomControls.MtComboBox ddRole;
        private prironor.Shared.CustomControls.MtLabel lblStart;
        private prironor.Shared.CustomControls.MtDateBox dtStartDate;
        private prironor.Shared.CustomControls.MtMaskedTimeBox dtStartTime;
        private prironor.Shared.CustomControls.MtLabel lblEnd;
        private prironor.Shared.CustomControls.MtDateBox dtEndDate;
        private prironor.Shared.CustomControls.MtMaskedTimeBox dtEndTime;
        private prironor.Shared.CustomControls.MtLabel lblSponsor;
        private prironor.Shared.CustomControls.MtTextBoxControl tbSponsor;
        private prironor.Shared.UserControls.MemberQuickSelectButton btnSponsor;
        private prironor.Shared.CustomControls.MtButton btnClearSponsor;
        private prironor.Shared.CustomControls.MtLabel lblComments;
        private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComments;
        private prironor.Shared.CustomControls.MtButton btnPostings;
        private prironor.Shared.CustomControls.MtMaskedEditBox emPostingBalance;
        private prironor.Shared.CustomControls.MtButton btnGuests;
        private prironor.Shared.CustomControls.MtTextBoxControl tbGuestTotal;
    }
}
