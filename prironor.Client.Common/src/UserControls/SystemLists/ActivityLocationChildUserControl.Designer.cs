using prironor.Client.Common.ViewModels.SystemLists;


namespace prironor.Client.Common.UserControls.SystemLists
{
        partial class ActivityLocationChildUserControl
        {
                /// <summary> 
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.IContainer components = null;
                private System.Windows.Forms.ToolTip toolTip1;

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
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityLocationChildUserControl));
                        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
                        this.lblName = new prironor.Shared.CustomControls.MtLabel();
                        this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
                        this.lblLocationCode = new prironor.Shared.CustomControls.MtLabel();
                        this.tbCode = new prironor.Shared.CustomControls.MtTextBoxControl();
                        this.tbDescription = new prironor.Shared.CustomControls.MtTextBoxControl();
                        this.lblDescription = new prironor.Shared.CustomControls.MtLabel();
                        this.tbComments = new prironor.Shared.CustomControls.MtTextBoxControl();
                        this.lblComments = new prironor.Shared.CustomControls.MtLabel();
                        this.btnStoredComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
                        this.btnDescStoredComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
                        this.tgIsActive = new prironor.Shared.CustomControls.MtToggle();
                        this.lblActive = new prironor.Shared.CustomControls.MtLabel();
                        this.ddLocationType = new prironor.Shared.CustomControls.MtComboBox();
                        this.lblType = new prironor.Shared.CustomControls.MtLabel();
                        ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblLocationCode)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tbCode)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tbComments)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.btnStoredComment)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.btnDescStoredComment)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tgIsActive)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ddLocationType)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(6, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 20);
            this.lblName.TabIndex = 179;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
            // 
            // tbName
            // 
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(77, 3);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(212, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // 
            // lblLocationCode
            // 
            this.lblLocationCode.AutoSize = false;
            this.lblLocationCode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLocationCode.ForeColor = System.Drawing.Color.Black;
            this.lblLocationCode.Location = new System.Drawing.Point(6, 29);
            this.lblLocationCode.Name = "lblLocationCode";
            this.lblLocationCode.Size = new System.Drawing.Size(65, 20);
            this.lblLocationCode.TabIndex = 180;
            this.lblLocationCode.Text = "Code";
            this.lblLocationCode.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLocationCode.ThemeName = "ControlDefault";
            this.lblLocationCode.ToolTipText = null;
            // 
            // tbCode
            // 
            this.tbCode.IsReadOnlyMt = false;
            this.tbCode.Location = new System.Drawing.Point(77, 29);
            this.tbCode.MaxLength = 100;
            this.tbCode.Name = "tbCode";
            this.tbCode.ShowNullText = true;
            this.tbCode.Size = new System.Drawing.Size(83, 20);
            this.tbCode.TabIndex = 2;
            this.tbCode.ThemeName = "ControlDefault";
            this.tbCode.ToolTipText = null;
            // 
            // tbDescription
            // 
            this.tbDescription.AcceptsReturn = true;
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.IsReadOnlyMt = false;
            this.tbDescription.Location = new System.Drawing.Point(77, 82);
            this.tbDescription.MaxLength = 100;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ShowNullText = true;
            this.tbDescription.Size = new System.Drawing.Size(341, 68);
            this.tbDescription.TabIndex = 4;
            this.tbDescription.ThemeName = "ControlDefault";
            this.tbDescription.ToolTipText = null;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(6, 82);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(65, 20);
            this.lblDescription.TabIndex = 183;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDescription.ThemeName = "ControlDefault";
            this.lblDescription.ToolTipText = null;
            // 
            // tbComments
            // 
            this.tbComments.AcceptsReturn = true;
            this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComments.IsReadOnlyMt = false;
            this.tbComments.Location = new System.Drawing.Point(77, 156);
            this.tbComments.MaxLength = 100;
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ShowNullText = true;
            this.tbComments.Size = new System.Drawing.Size(341, 68);
            this.tbComments.TabIndex = 6;
            this.tbComments.ThemeName = "ControlDefault";
            this.tbComments.ToolTipText = null;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = false;
            this.lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComments.ForeColor = System.Drawing.Color.Black;
            this.lblComments.Location = new System.Drawing.Point(6, 156);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(65, 20);
            this.lblComments.TabIndex = 185;
            this.lblComments.Text = "Comments";
            this.lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComments.ThemeName = "ControlDefault";
            this.lblComments.ToolTipText = null;
            // 
            // btnStoredComment
            // 
            this.btnStoredComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStoredComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComment.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComment.Image")));
            this.btnStoredComment.Location = new System.Drawing.Point(421, 201);
            this.btnStoredComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComment.Name = "btnStoredComment";
            this.btnStoredComment.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnStoredComment.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComment.TabIndex = 7;
            this.btnStoredComment.Text = "loadStoredCommentButton1";
            this.btnStoredComment.ThemeName = "ControlDefault";
            this.btnStoredComment.ToolTipText = "";
            // 
            // btnDescStoredComment
            // 
            this.btnDescStoredComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDescStoredComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDescStoredComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnDescStoredComment.Image = ((System.Drawing.Image)(resources.GetObject("btnDescStoredComment.Image")));
            this.btnDescStoredComment.Location = new System.Drawing.Point(421, 128);
            this.btnDescStoredComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnDescStoredComment.Name = "btnDescStoredComment";
            this.btnDescStoredComment.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnDescStoredComment.Size = new System.Drawing.Size(22, 22);
            this.btnDescStoredComment.TabIndex = 5;
            this.btnDescStoredComment.Text = "loadStoredCommentButton2";
            this.btnDescStoredComment.ThemeName = "ControlDefault";
            this.btnDescStoredComment.ToolTipText = "";
            // 
            // tgIsActive
            // 
            this.tgIsActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tgIsActive.Location = new System.Drawing.Point(393, 3);
            this.tgIsActive.Name = "tgIsActive";
            this.tgIsActive.OffText = "NO";
            this.tgIsActive.OnText = "YES";
            this.tgIsActive.Size = new System.Drawing.Size(50, 20);
            this.tgIsActive.TabIndex = 1;
            this.tgIsActive.ToolTipText = null;
            // 
            // lblActive
            // 
            this.lblActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblActive.AutoSize = false;
            this.lblActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActive.ForeColor = System.Drawing.Color.Black;
            this.lblActive.Location = new System.Drawing.Point(322, 3);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(65, 20);
            this.lblActive.TabIndex = 189;
            this.lblActive.Text = "Active";
            this.lblActive.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActive.ThemeName = "ControlDefault";
            this.lblActive.ToolTipText = null;
            // 
            // ddLocationType
            // 
            this.ddLocationType.AutoCompleteMode = ((System.Windows.Forms.AutoCompleteMode)((System.Windows.Forms.AutoCompleteMode.Suggest | System.Windows.Forms.AutoCompleteMode.Append)));
            this.ddLocationType.AutoSize = false;
            this.ddLocationType.DefaultItemsCountInDropDown = 20;
            this.ddLocationType.Location = new System.Drawing.Point(77, 56);
            this.ddLocationType.MaxDropDownItems = 20;
            this.ddLocationType.Name = "ddLocationType";
            this.ddLocationType.Size = new System.Drawing.Size(228, 20);
            this.ddLocationType.TabIndex = 3;
            this.ddLocationType.ThemeName = "ControlDefault";
            this.ddLocationType.ToolTipText = null;
            // 
            // lblType
            // 
            this.lblType.AutoSize = false;
            this.lblType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblType.ForeColor = System.Drawing.Color.Black;
            this.lblType.Location = new System.Drawing.Point(6, 56);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(65, 20);
            this.lblType.TabIndex = 191;
            this.lblType.Text = "Type";
            this.lblType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblType.ThemeName = "ControlDefault";
            this.lblType.ToolTipText = null;
            // 
            // ActivityLocationChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.ddLocationType);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.tgIsActive);
            this.Controls.Add(this.btnDescStoredComment);
            this.Controls.Add(this.btnStoredComment);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.lblLocationCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Name = "ActivityLocationChildUserControl";
            this.Size = new System.Drawing.Size(446, 232);
                        ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblLocationCode)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tbCode)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tbComments)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.btnStoredComment)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.btnDescStoredComment)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.tgIsActive)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ddLocationType)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            this.ResumeLayout(false);

                }

                #endregion

                private prironor.Shared.CustomControls.MtLabel lblName;
                private prironor.Shared.CustomControls.MtTextBoxControl tbName;
                private prironor.Shared.CustomControls.MtLabel lblLocationCode;
                private prironor.Shared.CustomControls.MtTextBoxControl tbCode;
                private prironor.Shared.CustomControls.MtTextBoxControl tbDescription;
                private prironor.Shared.CustomControls.MtLabel lblDescription;
                private prironor.Shared.CustomControls.MtTextBoxControl tbComments;
                private prironor.Shared.CustomControls.MtLabel lblComments;
                private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComment;
                private prironor.Shared.UserControls.LoadStoredCommentButton btnDescStoredComment;
                private prironor.Shared.CustomControls.MtToggle tgIsActive;
                private prironor.Shared.CustomControls.MtLabel lblActive;
                private prironor.Shared.CustomControls.MtComboBox ddLocationType;
                private prironor.Shared.CustomControls.MtLabel lblType;
        }
}
