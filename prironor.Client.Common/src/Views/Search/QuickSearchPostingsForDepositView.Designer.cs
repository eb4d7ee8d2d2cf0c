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

    [Export("QuickSearchPostingsForDepositView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class QuickSearchPostingsForDepositView : ViewBase
    {
        private ViewDataQuickSelectDto _viewData;

        private System.ComponentModel.IContainer components = null;
        private prironor.Shared.CustomControls.MtButton btnCancel;
        private prironor.Client.Common.UserControls.Search.QuickSearchPostingUserControl ucMain;
        private prironor.Shared.CustomControls.MtButton btnUseSelected;

        public QuickSearchPostingsForDepositView()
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

            this.ucMain.Initialize(this.btnUseSelected);
            this.KeyUp += this.QuickSearch_KeyUp;
            this.btnUseSelected.Click += this.BtnUseSelected_Click;
            this.btnCancel.Click += (b, e) =>
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };
            this.Text = MenuTextEnum.PostingDepositSearch.Text;
            this.SetupLogOpenClose();
            return new Ok();
        }

        private void SetupLogOpenClose()
        {
            this.LogOpenCloseEvent(EventLogArea.Posting, this.Text);
        }

        private void BtnUseSelected_Click(object sender, EventArgs e)
        {
            this.ucMain.GetResult(this._viewData);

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

        private void QuickSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ucMain.ParentEnterKeyPress();
                e.Handled = true;
            }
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
            this.btnCancel = new prironor.Shared.CustomControls.MtButton();
            this.ucMain = new UserControls.Search.QuickSearchPostingUserControl();
            this.btnUseSelected = new prironor.Shared.CustomControls.MtButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUseSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Disabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCancel.Hidden = false;
            this.btnCancel.Location = new System.Drawing.Point(452, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SecurityKeyword = SecurityKey.None;
            this.btnCancel.Size = new System.Drawing.Size(110, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "ControlDefault";
            this.btnCancel.ToolTipText = "";
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMain.Location = new System.Drawing.Point(2, 4);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new System.Drawing.Size(565, 392);
            this.ucMain.TabIndex = 3;
            //
            // btnUseSelected
            // 
            this.btnUseSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUseSelected.CausesValidation = false;
            this.btnUseSelected.Disabled = false;
            this.btnUseSelected.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnUseSelected.Hidden = false;
            this.btnUseSelected.Location = new System.Drawing.Point(336, 402);
            this.btnUseSelected.Name = "btnUseSelected";
            this.btnUseSelected.SecurityKeyword = SecurityKey.None;
            this.btnUseSelected.Size = new System.Drawing.Size(110, 24);
            this.btnUseSelected.TabIndex = 4;
            this.btnUseSelected.Text = "Use Selected";
            this.btnUseSelected.ThemeName = "ControlDefault";
            this.btnUseSelected.ToolTipText = "";
            //
            // QuickSearchPostingsForDepositView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(569, 442);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ucMain);
            this.Controls.Add(this.btnUseSelected);
            this.MinimumSize = new System.Drawing.Size(577, 472);
            this.Name = "QuickSearchPostingsForDepositView";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUseSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
