/*
 * Shows the list of sent mail as a list-maintenance screen that allows delete but not add or edit.
 * InitializeStart takes a ViewDataSentMailDto, builds a SentMailParentViewModel from it, registers
 * that view model with the base list control, and then sets the title, buttons and initial grid
 * sort. The same view-data object is kept and shared with the caller. ReloadMessage writes the
 * selected email id into it, so whoever passed it in can load that message.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Email;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.Email
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SentMailParentUserControl : MtListMaintParentUserControl
    {
        /// <summary>
        /// Holds the caller's object, not a copy of it, so ReloadMessage's change to EmailIdToLoad
        /// is seen by the caller.
        /// </summary>
        private ViewDataSentMailDto _viewData;
        private System.ComponentModel.IContainer components;

        public SentMailParentUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();
        }

        /// <summary>
        /// Declared as the interface, yet SetupButtons casts it to SentMailParentViewModel. That
        /// cast works only because InitializeStart always assigns that concrete type.
        /// </summary>
        private IListMaintParentViewModel<SentMailListDto> SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            if (!this.CheckArgs(args, new Type[] { typeof(ViewDataSentMailDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            this._viewData = (ViewDataSentMailDto)args[0];

            this.SourceVm = new SentMailParentViewModel(this.VmSvcPkg, this._viewData);
            IResult result = this.SourceVm.Initialize(this);
            // An error result returns before SetSourceViewModel, so the base list control never
            // gets a view model.
            if (result.IsError)
            {
                return result;
            }

            this.SetSourceViewModel(this.SourceVm, true);
            this.WindowTitle = "Manage Sent Mail";
            this.SetupButtons();

            // Bootstrap the sort
            this.gvList.SetSort<SentMailListDto>();

            // Returns the view model's own non-error result rather than a new Ok.
            return result;
        }

        /// <summary>
        /// If a record is selected, EmailIdToLoad is set to its SentEmailId and true is returned.
        /// Otherwise the view data is left unchanged and false is returned.
        /// </summary>
        public bool ReloadMessage()
        {
            if (this.SourceVm.SelectedRecord != null)
            {
                this._viewData.EmailIdToLoad = this.SourceVm.SelectedRecord.SentEmailId;
                return true;
            }

            return false;
        }

        private void SetupButtons()
        {
            // Delete is the only editing action, and it is gated by the SentMailDelete security
            // key. List settings stay available.
            ListMaintButtonBarSettingsDto settings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = false,
                AllowEdit = false,
                AllowDelete = true,
                DeleteSecurityKeyword = SecurityKey.SentMailDelete,
                AllowListSettings = true,
            };
            this.SetVisibleButtons(settings);

            // When a user returns to the screen within the same tab
            // then the grid settings active status on the ParentVm isn't set.
            // Explicit call is a bit clunky, but its a concern we don't account for in the base class.
            ((SentMailParentViewModel)this.SourceVm).RefreshGridSettingsActiveStatus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // pbListSettings
            // 
            ((Telerik.WinControls.RadItem)(this.pbListSettings.RootElement)).EnableBorderHighlight = false;
            ((Telerik.WinControls.RadItem)(this.pbListSettings.RootElement)).EnableFocusBorder = false;
            // 
            // SentMailParentUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "SentMailParentUserControl";
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
