/*
 * Edits one member to-do item: its description, completion toggle, due date and prompt days, plus
 * read-only created and completed details. InitializeStart takes the save/close buttons from its
 * arguments and builds and initializes the view model. The other overrides and the record-changed
 * handler use those two fields, so they rely on it having run first. Whenever the view model swaps
 * the record under edit, every control binding is dropped and rebuilt against the new record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Shared.DTOs.General;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    public partial class MemberToDoChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Supplied as the second argument to InitializeStart; its Save button is re-bound per
        /// record.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public MemberToDoChildUserControl()
        {
            InitializeComponent();
        }

        private MemberToDoChildViewModel SourceVm { get; set; }

        #region Overrides

        /// <summary>
        /// Removing all bindings first keeps controls from staying attached to the previous record.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbDescription);
            BindingService.Remove(tgCompleted);
            BindingService.Remove(dtDueDate);
            BindingService.Remove(sAdvanceDays);
            BindingService.Remove(emCreatedDate);
            BindingService.Remove(dtCompletedDate);
            BindingService.Remove(tbCreatedBy);
            BindingService.Remove(tbCompletedBy);

            // With no record the controls stay unbound and keep whatever they last showed.
            if (SourceVm.RecordToEdit == null) return;

            // Save is enabled only while the current record has unsaved changes, and the button
            // never writes back.
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            BindingService.Set(tbDescription, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Description);
            BindingService.Set(tgCompleted, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsComplete);
            BindingService.Set(dtDueDate, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DueDate);
            BindingService.Set(sAdvanceDays, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AdvanceDays);
            BindingService.Set(emCreatedDate, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CreatedDate);
            // Bound through NullableValue so an empty completed date reaches the record as null,
            // which the completed-date rules depend on.
            BindingService.Set(dtCompletedDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CompletedDate);
            BindingService.Set(tbCreatedBy, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CreatedByUserName);
            BindingService.Set(tbCompletedBy, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CompletedByUserName);
        }

        /// <summary>
        /// Expects exactly an IWorkspaceDataContainer followed by an ISaveCloseButtonControl, and
        /// returns an invalid-argument error otherwise.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            #region Args Check

            Type[] expectedArgs =
                {typeof(IWorkspaceDataContainer), typeof(ISaveCloseButtonControl)};

            if (!CheckArgs(args, expectedArgs))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            #endregion

            _saveCloseButtons = (ISaveCloseButtonControl)args[1];

            SourceVm = new MemberToDoChildViewModel(VmSvcPkg);

            // An initialization error is returned before any handler is attached.
            var r = SourceVm.Initialize(this);
            if (r.IsError) return r;

            // Removing before adding leaves a single subscription even if InitializeStart runs
            // again.
            SourceVm.OnRecordToEditChanged -= SourceVm_OnRecordToEditChanged;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            return r;
        }

        protected override IResult InitializeDataBindings()
        {
            // The whole panel is disabled outside edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        /// <summary>
        /// Each rule's test is a lambda, so it reads the record under edit when validation runs,
        /// not when the rule is built.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = dtDueDate,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => SourceVm?.RecordToEdit.DueDate != null
            };
            rules.Add(rule);

            // Passes when the due date is today or later, or when the item is complete; a due date
            // of yesterday on an incomplete item fails until the item is marked complete.
            rule = new ValidationRule
            {
                TargetControl = dtDueDate,
                ErrorMessage = "The Due Date of an uncompleted To Do item must be in the future.",
                ValidationTest = () => (SourceVm?.RecordToEdit.DueDate.Date ?? DateTime.Today.Date) >= DateTime.Today.Date 
                                                        || (SourceVm?.RecordToEdit.IsComplete ?? true)
            };
            rules.Add(rule);

            // Together with the next rule, this requires a completed date exactly when the item is
            // marked complete.
            rule = new ValidationRule
            {
                TargetControl = dtCompletedDate,
                ErrorMessage = "The Completed Date cannot be set if the To Do item is not marked complete.",
                ValidationTest = () => !(!(SourceVm?.RecordToEdit.IsComplete ?? false) && (SourceVm?.RecordToEdit.CompletedDate != null))
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = dtCompletedDate,
                ErrorMessage = "The Completed Date must be set if the To Do item is marked complete.",
                ValidationTest = () => !((SourceVm?.RecordToEdit.IsComplete ?? false) && (SourceVm?.RecordToEdit.CompletedDate == null))
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbDescription,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => !string.IsNullOrEmpty(SourceVm?.RecordToEdit.Description)
            };
            rules.Add(rule);

            // Rejects negative prompt days even though the spinner's minimum allows them.
            rule = new ValidationRule
            {
                TargetControl = sAdvanceDays,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () => (SourceVm?.RecordToEdit.AdvanceDays ?? 0) >= 0
            };
            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        #region Helper Methods

        private void SetupButtons()
        {
            // Switches the cancel button's text whenever the child record enters or leaves edit
            // mode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        #endregion
    }
}
