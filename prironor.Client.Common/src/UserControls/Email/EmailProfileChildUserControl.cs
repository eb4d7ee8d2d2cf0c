/*
 * Edits an email profile on a three-tab page view (server settings, misc settings, signatures)
 * that all share one view model. InitializeStart takes the save/close button control, builds the
 * view model with the mail-sending service, then initializes each page with it, stopping at the
 * first error. The Save button's Enabled state follows the view model's IsAnyDirty flag. Saving
 * checks the pages in tab order and only then saves, and cancelling undoes the base changes before
 * the signature page's.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Email;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls;

namespace prironor.Client.Common.UserControls.Email
{
    [Export()]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EmailProfileChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Taken from the first InitializeStart argument, so InitializeDataBindings and
        /// SetupButtons need InitializeStart to have run first.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public EmailProfileChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private EmailProfileChildViewModel SourceVm { get; set; }

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Exactly one argument, of type ISaveCloseButtonControl, is accepted; anything else
            // yields an invalid-argument error.
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl) args[0];

            //model specific stuff 
            var sendMailSvc = MefService.GetExportedValue<ISendMailService>();

            SourceVm = new EmailProfileChildViewModel(VmSvcPkg, sendMailSvc);
            // An error here returns before any page is initialized.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            //page initializers
            var emailSvc = MefService.GetExportedValue<IEmailService>();
            // Pages are initialized in tab order, and the first error returns at once, leaving
            // later pages uninitialized and no event handlers attached.
            result = ucServerSettings.Initialize(SourceVm, emailSvc);
            if (result.IsError)
                return result;

            result = ucMiscSettings.Initialize(SourceVm);
            if (result.IsError)
                return result;

            result = ucSignatures.Initialize(SourceVm);
            if (result.IsError)
                return result;


            PageView.SelectedPageChanged += PageViewOnSelectedPageChanged;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            // Only the signature page's Ok result can reach this point.
            return result;
        }

        private void PageViewOnSelectedPageChanged(object sender, EventArgs e)
        {
            // Signatures are loaded only when their tab is selected, not during initialization.
            if (PageView.SelectedPage == pgSignatures)
                ucSignatures.ShowSignatures();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm, () => SourceVm.IsAnyDirty);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        protected override Shared.Interfaces.Dtos.IDto GetDebugPropertyDto()
        {
            return SourceVm.RecordToEdit;
        }

        public override bool SaveChanges()
        {
            // The first page that fails validation is brought to the front so the user sees the
            // error, and nothing is saved.
            if (!ucServerSettings.ValidateChildren())
            {
                PageView.SelectedPage = pgServerSettings;
                return false;
            }

            if (!ucMiscSettings.ValidateChildren())
            {
                PageView.SelectedPage = pgMiscSettings;
                return false;
            }

            if (!ucSignatures.ValidateChildren())
            {
                PageView.SelectedPage = pgSignatures;
                return false;
            }

            // Because of short-circuiting, the signatures are not saved when the base save fails.
            return base.SaveChanges() && ucSignatures.SaveChanges();
        }

        public override void CancelChanges()
        {
            base.CancelChanges();

            ucSignatures.CancelChanges();
        }

        #region buttons related stuff

        private void SetupButtons()
        {
            //handle cancel button text change
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The cancel button's text follows the view model's edit mode each time it
                // changes.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        #endregion
    }
}
