using prironor.Shared.CustomControls;

namespace prironor.Client.Members.UserControls {
    partial class CopyMemberUserControl {
        private System.ComponentModel.IContainer components;
        private MtTextBoxControl tbFirstName;
        private MtTextBoxControl tbMiddleName;
        private MtTextBoxControl tbLastName;
        private MtLabel lblDisplayId;
        private MtTextBoxControl tbDisplayId;
        private MtToggle tgAllAddresses;
        private MtLabel lblAllAddresses;
        private System.Windows.Forms.ToolTip toolTip1;
        private MtToggle tgCopyRelationships;
        private MtToggle tgNewRecordPostings;
        private MtLabel lblIncludeRelationships;
        private MtLabel lblNewRecordPostings;
        private MtLabel lblName;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblName = new MtLabel();
            this.lblNewRecordPostings = new MtLabel();
            this.lblIncludeRelationships = new MtLabel();
            this.tgNewRecordPostings = new MtToggle();
            this.tgCopyRelationships = new MtToggle();
            this.lblAllAddresses = new MtLabel();
            this.tgAllAddresses = new MtToggle();
            this.tbDisplayId = new MtTextBoxControl();
            this.lblDisplayId = new MtLabel();
            this.tbLastName = new MtTextBoxControl();
            this.tbMiddleName = new MtTextBoxControl();
            this.tbFirstName = new MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewRecordPostings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeRelationships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgNewRecordPostings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCopyRelationships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAllAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAllAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Location = new System.Drawing.Point(19, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(67, 20);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            // 
            // lblNewRecordPostings
            // 
            this.lblNewRecordPostings.AutoSize = false;
            this.lblNewRecordPostings.Location = new System.Drawing.Point(10, 120);
            this.lblNewRecordPostings.Name = "lblNewRecordPostings";
            this.lblNewRecordPostings.Size = new System.Drawing.Size(151, 20);
            this.lblNewRecordPostings.TabIndex = 11;
            this.lblNewRecordPostings.Text = "New Record Postings";
            this.lblNewRecordPostings.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewRecordPostings.ThemeName = "ControlDefault";
            // 
            // lblIncludeRelationships
            // 
            this.lblIncludeRelationships.AutoSize = false;
            this.lblIncludeRelationships.Location = new System.Drawing.Point(14, 94);
            this.lblIncludeRelationships.Name = "lblIncludeRelationships";
            this.lblIncludeRelationships.Size = new System.Drawing.Size(147, 20);
            this.lblIncludeRelationships.TabIndex = 10;
            this.lblIncludeRelationships.Text = "Include Associations";
            this.lblIncludeRelationships.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeRelationships.ThemeName = "ControlDefault";
            // 
            // tgNewRecordPostings
            // 
            this.tgNewRecordPostings.Location = new System.Drawing.Point(167, 120);
            this.tgNewRecordPostings.Name = "tgNewRecordPostings";
            this.tgNewRecordPostings.OffText = "NO";
            this.tgNewRecordPostings.OnText = "YES";
            this.tgNewRecordPostings.Size = new System.Drawing.Size(50, 20);
            this.tgNewRecordPostings.TabIndex = 6;
            // 
            // tgCopyRelationships
            // 
            this.tgCopyRelationships.Location = new System.Drawing.Point(167, 94);
            this.tgCopyRelationships.Name = "tgCopyRelationships";
            this.tgCopyRelationships.OffText = "NO";
            this.tgCopyRelationships.OnText = "YES";
            this.tgCopyRelationships.Size = new System.Drawing.Size(50, 20);
            this.tgCopyRelationships.TabIndex = 5;
            // 
            // lblAllAddresses
            // 
            this.lblAllAddresses.AutoSize = false;
            this.lblAllAddresses.Location = new System.Drawing.Point(14, 66);
            this.lblAllAddresses.Name = "lblAllAddresses";
            this.lblAllAddresses.Size = new System.Drawing.Size(147, 20);
            this.lblAllAddresses.TabIndex = 9;
            this.lblAllAddresses.Text = "Include All Addresses";
            this.lblAllAddresses.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAllAddresses.ThemeName = "ControlDefault";
            // 
            // tgAllAddresses
            // 
            this.tgAllAddresses.Location = new System.Drawing.Point(167, 67);
            this.tgAllAddresses.Name = "tgAllAddresses";
            this.tgAllAddresses.OffText = "NO";
            this.tgAllAddresses.OnText = "YES";
            this.tgAllAddresses.Size = new System.Drawing.Size(50, 20);
            this.tgAllAddresses.TabIndex = 4;
            // 
            // tbDisplayId
            // 
            this.tbDisplayId.IsReadOnlyMt = false;
            this.tbDisplayId.Location = new System.Drawing.Point(92, 29);
            this.tbDisplayId.MaxLength = 100;
            this.tbDisplayId.Name = "tbDisplayId";
            this.tbDisplayId.ShowNullText = true;
            this.tbDisplayId.Size = new System.Drawing.Size(125, 20);
            this.tbDisplayId.TabIndex = 3;
            // 
            // lblDisplayId
            // 
            this.lblDisplayId.AutoSize = false;
            this.lblDisplayId.Location = new System.Drawing.Point(6, 30);
            this.lblDisplayId.Name = "lblDisplayId";
            this.lblDisplayId.Size = new System.Drawing.Size(79, 20);
            this.lblDisplayId.TabIndex = 6;
            this.lblDisplayId.Text = "Member ID";
            this.lblDisplayId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDisplayId.ThemeName = "ControlDefault";
            // 
            // tbLastName
            // 
            this.tbLastName.IsReadOnlyMt = false;
            this.tbLastName.Location = new System.Drawing.Point(354, 3);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.NullText = "Last Name";
            this.tbLastName.ShowNullText = true;
            this.tbLastName.Size = new System.Drawing.Size(125, 20);
            this.tbLastName.TabIndex = 2;
            // 
            // tbMiddleName
            // 
            this.tbMiddleName.IsReadOnlyMt = false;
            this.tbMiddleName.Location = new System.Drawing.Point(223, 3);
            this.tbMiddleName.MaxLength = 100;
            this.tbMiddleName.Name = "tbMiddleName";
            this.tbMiddleName.NullText = "Middle Name";
            this.tbMiddleName.ShowNullText = true;
            this.tbMiddleName.Size = new System.Drawing.Size(125, 20);
            this.tbMiddleName.TabIndex = 1;
            // 
            // tbFirstName
            // 
            this.tbFirstName.IsReadOnlyMt = false;
            this.tbFirstName.Location = new System.Drawing.Point(92, 3);
            this.tbFirstName.MaxLength = 100;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.NullText = "First Name";
            this.tbFirstName.ShowNullText = true;
            this.tbFirstName.Size = new System.Drawing.Size(125, 20);
            this.tbFirstName.TabIndex = 0;
            // 
            // CopyMemberUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNewRecordPostings);
            this.Controls.Add(this.lblIncludeRelationships);
            this.Controls.Add(this.tgNewRecordPostings);
            this.Controls.Add(this.tgCopyRelationships);
            this.Controls.Add(this.lblAllAddresses);
            this.Controls.Add(this.tgAllAddresses);
            this.Controls.Add(this.tbDisplayId);
            this.Controls.Add(this.lblDisplayId);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.tbMiddleName);
            this.Controls.Add(this.tbFirstName);
            this.Name = "CopyMemberUserControl";
            this.Size = new System.Drawing.Size(494, 153);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewRecordPostings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeRelationships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgNewRecordPostings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgCopyRelationships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAllAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgAllAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
