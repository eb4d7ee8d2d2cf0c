/*
 * Shows the miscellaneous email-profile settings page, driven by an EmailProfileChildViewModel
 * passed in as the first initialization argument. InitializeStart stores that view model and
 * subscribes to its record-change event. InitializeDataBindings binds the page's enabled state and
 * the logging dropdown to the view model itself. The five record fields are bound in the event
 * handler instead, each time the edited record is replaced, so they follow whichever record the
 * view model currently holds.
 */
using System;
using System.Windows.Forms;

using prironor.Client.Common.ViewModels.Email;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Email
{
    public partial class EmailProfileMiscPageUserControl : MtUserControlBase
    {
        #region Private Members

        private EmailProfileChildViewModel _sourceVm;

        #endregion

        #region Constructor

        public EmailProfileMiscPageUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion

        #region Events

        /// <summary>
        /// Remove is called for all five controls before any Set. When the new RecordToEdit is
        /// null, the method stops after the removals and makes no Set call.
        /// </summary>
        private void _sourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(emMessageLimit);
            BindingService.Remove(tbControlAddress);
            BindingService.Remove(tgIsSaveSentMail);
            BindingService.Remove(tgIsReadReceipt);
            BindingService.Remove(tgIsGlobal);

            if (_sourceVm.RecordToEdit != null)
            {
                BindingService.Set(emMessageLimit, "Value", _sourceVm.RecordToEdit, () => _sourceVm.RecordToEdit.MessageLimit
                    , DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbControlAddress, "Text", _sourceVm.RecordToEdit, () => _sourceVm.RecordToEdit.ControlAddress
                    , DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsSaveSentMail, "Value", _sourceVm.RecordToEdit, () => _sourceVm.RecordToEdit.IsSaveSentMail
                    , DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsReadReceipt, "Value", _sourceVm.RecordToEdit, () => _sourceVm.RecordToEdit.IsReadReceipt
                    , DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsGlobal, "Value", _sourceVm.RecordToEdit, () => _sourceVm.RecordToEdit.IsGlobal
                    , DataSourceUpdateMode.OnPropertyChanged, true);
            }
        }

        #endregion

        #region Base Overrides

        protected override IResult InitializeStart(object[] args)
        {
            // When CheckArgs rejects the arguments, an invalid-argument error is returned and
            // nothing is stored or subscribed.
            if (!CheckArgs(args, typeof(EmailProfileChildViewModel)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _sourceVm = (EmailProfileChildViewModel)args[0];
            _sourceVm.OnRecordToEditChanged += _sourceVm_OnRecordToEditChanged;

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // This uses _sourceVm, so it relies on InitializeStart having assigned it. Enabled
            // follows IsEditMode one way, so the whole page and its child controls are disabled
            // outside edit mode.
            BindingService.SetOneWay(this, "Enabled", _sourceVm, () => _sourceVm.IsEditMode);

            BindingService.Set(ddLoggingType, "DataSource", _sourceVm, () => _sourceVm.EmailLogTypes, DataSourceUpdateMode.OnPropertyChanged, true);
            // Each item in EmailLogTypes is shown by its DisplayValueProperty. The selection is
            // bound to SelectedEmailLogType with OnPropertyChanged updates.
            ddLoggingType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddLoggingType, "SelectedValue", _sourceVm, () => _sourceVm.SelectedEmailLogType, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref System.Collections.Generic.List<Shared.Base.ValidationRule> rules)
        {
            // No validation rules are added, and the list is returned unchanged.
            return new Ok();
        }

        #endregion
    }
}
