/*
 * Provides the edit pane for a single stored comment: InitializeStart stores the save/close button
 * bar passed as args[0], creates and initializes the child view model, then hooks its
 * record-change and edit-mode events. Each time the view model's RecordToEdit changes, the text
 * box and Save button are unbound and then rebound to the new record. The base class's validation
 * step uses the single rule here, which rejects empty comment text.
 */
using System;
using prironor.Client.Common.ViewModels.StoredComments;
using prironor.Shared.Base;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.StoredComments
{
    public partial class StoredCommentsChildUserControl : MtListMaintChildUserControl
    {

        private ISaveCloseButtonControl _saveCloseButtons;
        public StoredCommentsChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private StoredCommentsChildViewModel SourceVm { get; set; }

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Old bindings are cleared first so the previous record stays detached from the button
            // and text box; when the new record is null, both are left unbound.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbComments);
            if (SourceVm.RecordToEdit != null)
            {
                // One-way binding: Save is enabled only while the current record has unsaved
                // changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);

                // OnPropertyChanged writes each edit into CommentText as it happens, so IsDirty,
                // and with it the Save button state, can update while the user types.
                BindingService.Set(tbComments, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CommentText, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        protected override IResult InitializeStart(object[] args)
        {
            // args[0] must be the save/close button control (StoredCommentsView passes its button
            // bar alone); both handlers hooked below use it.
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];
            SourceVm = new StoredCommentsChildViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            // If the view model fails to initialize, the error is returned and no event handlers
            // or button setup are attached.
            if (result.IsError)
                return result;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            SetupButtons();
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // The whole pane, text box included, is enabled only while the view model reports edit
            // mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
        {
            //Comments State Text is required
            var rule1 = new ValidationRule
            {
                TargetControl = tbComments,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // A null or empty comment fails the rule, and the error message is attached to
                    // the text box.
                    if (tbComments.Text.IsNullOrEmpty())
                        return false;
                    return true;
                }
            };
            rules.Add(rule1);

            return new Ok();
        }
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #region Button Handlers
        private void SetupButtons()
        {
            // The button bar's cancel caption is switched whenever the child record enters or
            // leaves edit mode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) => _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
        }
        #endregion
    }
}
