namespace prironor.Client.Common.Views.Search
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;

    using prironor.Enum;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Dtos;
    using prironor.Shared.Services;
    using prironor.Shared.Results;

    [Export("QuickSearchAttendeeView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class QuickSearchAttendeeView : ViewBase
    {
        private ViewDataQuickSelectDto _viewData;

        private System.ComponentModel.IContainer components = null;
        private prironor.Client.Common.UserControls.Search.QuickSearchAttendeeUserControl ucQuickSearch;
        private prironor.Shared.CustomControls.MtLabelTitle lblFriendFamilyNote;
        private prironor.Shared.CustomControls.MtButton btnCancel;
        private prironor.Shared.CustomControls.MtButton btnUseSelected;

        public QuickSearchAttendeeView()
        {
            this.InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            if (!(viewDataParm is ViewDataQuickSelectDto viewData))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            this._viewData = viewData;
            this.lblFriendFamilyNote.Text = "*Indicates a Friend/Family record.";

            this.ucQuickSearch.Initialize(this._viewData, this.btnUseSelected);
            this.KeyUp += this.QuickSearchAttendeeView_KeyUp;
            this.btnUseSelected.Click += this.BtnUseSelected_Click;
            this.btnCancel.Click += (b, e) =>
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };
            this.Text = MenuTextEnum.AttendeeSearch.Text;
            this.LogOpenCloseEvent(EventLogArea.AttendeeInfo, this.Text);
            return new Ok();
        }

        private void QuickSearchAttendeeView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ucQuickSearch.ParentEnterKeyPress();
                e.Handled = true;
            }
        }

        private void BtnUseSelected_Click(object sender, EventArgs e)
        {
            this.ucQuickSearch.GetResult(this._viewData);

            if (this._viewData.Result != null || this._viewData.ResultList.Any())
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            this.Close();
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.ucQuickSearch = new prironor.Client.Common.UserControls.Search.QuickSearchAttendeeUserControl();
            this.lblFriendFamilyNote = new prironor.Shared.CustomControls.MtLabelTitle();
            this.btnCancel = new prironor.Shared.CustomControls.MtButton();
            this.btnUseSelected = new prironor.Shared.CustomControls.MtButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblFriendFamilyNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUseSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ucQuickSearch
            // 
            this.ucQuickSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucQuickSearch.Location = new System.Drawing.Point(3, 4);
            this.ucQuickSearch.Name = "ucQuickSearch";
            this.ucQuickSearch.Size = new System.Drawing.Size(562, 392);
            this.ucQuickSearch.TabIndex = 8;
            // 
            // lblFriendFamilyNote
            // 
            this.lblFriendFamilyNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFriendFamilyNote.AutoSize = false;
            this.lblFriendFamilyNote.BackColor = System.Drawing.Color.Transparent;
            this.lblFriendFamilyNote.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFriendFamilyNote.Location = new System.Drawing.Point(7, 410);
            this.lblFriendFamilyNote.Name = "lblFriendFamilyNote";
            this.lblFriendFamilyNote.Size = new System.Drawing.Size(261, 18);
            this.lblFriendFamilyNote.TabIndex = 7;
            this.lblFriendFamilyNote.Text = "*indicates";
            this.lblFriendFamilyNote.ThemeName = "ControlDefault";
            this.lblFriendFamilyNote.ToolTipText = null;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Disabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCancel.Hidden = false;
            this.btnCancel.Location = new System.Drawing.Point(444, 409);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SecurityKeyword = SecurityKey.None;
            this.btnCancel.Size = new System.Drawing.Size(110, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "ControlDefault";
            this.btnCancel.ToolTipText = "";
            // 
            // btnUseSelected
            // 
            this.btnUseSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUseSelected.CausesValidation = false;
            this.btnUseSelected.Disabled = false;
            this.btnUseSelected.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnUseSelected.Hidden = false;
            this.btnUseSelected.Location = new System.Drawing.Point(328, 409);
            this.btnUseSelected.Name = "btnUseSelected";
            this.btnUseSelected.SecurityKeyword = SecurityKey.None;
            this.btnUseSelected.Size = new System.Drawing.Size(110, 24);
            this.btnUseSelected.TabIndex = 5;
            this.btnUseSelected.Text = "Use Selected";
            this.btnUseSelected.ThemeName = "ControlDefault";
            this.btnUseSelected.ToolTipText = "";
            // 
            // QuickSearchAttendeeView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(569, 442);
            this.Controls.Add(this.ucQuickSearch);
            this.Controls.Add(this.lblFriendFamilyNote);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUseSelected);
            this.MinimumSize = new System.Drawing.Size(577, 472);
            this.Name = "QuickSearchAttendeeView";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.lblFriendFamilyNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUseSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
