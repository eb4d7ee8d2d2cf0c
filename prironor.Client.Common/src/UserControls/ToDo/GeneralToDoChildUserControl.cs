/*
 * Runs the editor panel for one To Do record inside a list-maintenance screen and keeps its
 * controls in step with a GeneralToDoChildViewModel. InitializeStart takes the save/close button
 * control from its arguments, creates and initializes the view model, then hooks the
 * record-change, edit-mode and type-change events. Controls that belong to the view model (type,
 * group and member combo boxes, panel enabled state) are bound once in InitializeDataBindings.
 * Controls that belong to the current record are unbound and rebound each time the record to edit
 * changes. The assigned-to text box and the two assignee combo boxes sit at one location, and
 * whichever is visible is raised above the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.ToDo;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.ToDo
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GeneralToDoChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Assigned from args[0] in InitializeStart, before any handler that reads it is
        /// subscribed.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public GeneralToDoChildUserControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the designer-created controls already exist.
            SetTransparentBackground();
        }

        #region Properties

        /// <summary>
        /// Null until InitializeStart creates it. The validation lambdas and event handlers below
        /// read it when they run, not when they are built.
        /// </summary>
        private GeneralToDoChildViewModel SourceVm { get; set; }

        #endregion

        #region Events 

        /// <summary>
        /// Unbinding first keeps the controls from staying bound to the previous record. When
        /// RecordToEdit is null, the controls are left with no bindings at all.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // To prevent memory leaks, it is necessary to remove bindings to the
            // previous record before setting new bindings.

            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbDescription);
            BindingService.Remove(dtDueDate);
            BindingService.Remove(sAdvanceDays);
            BindingService.Remove(emCreatedDate);
            BindingService.Remove(dtCompletedDate);
            BindingService.Remove(tbCreatedBy);
            BindingService.Remove(tbCompletedBy);
            BindingService.Remove(tbAssignedToDisplay);
            BindingService.Remove(tgCompleted);
            if (SourceVm.RecordToEdit != null)
            {
                // One-way binding, so Save is enabled only while the current record reports
                // IsDirty.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
                // OnPropertyChanged pushes each edit into the record right away, so IsDirty and
                // the Save button update as the user types.
                BindingService.Set(tbDescription, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.Description, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set(dtDueDate, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DueDate, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set(sAdvanceDays, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AdvanceDays, DataSourceUpdateMode.OnPropertyChanged);
                // Bound through Text because this is a masked date box, not a date picker.
                BindingService.Set(emCreatedDate, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CreatedDate, DataSourceUpdateMode.OnPropertyChanged);
                // Bound to NullableValue so a missing CompletedDate stays null. Validation rules 3
                // and 4 depend on telling null apart from a date.
                BindingService.Set(dtCompletedDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CompletedDate, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set(tbCreatedBy, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CreatedByUserName, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set(tbCompletedBy, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CompletedByUserName, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set(tgCompleted, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsComplete, DataSourceUpdateMode.OnPropertyChanged);
                // Visibility comes from the view model, not from the record, but it is still
                // rebuilt together with the record bindings.
                BindingService.SetOneWay(tbAssignedToDisplay, "Visible", SourceVm, () => SourceVm.IsAssignedToVisible);
                BindingService.SetOneWay(tbAssignedToDisplay, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AssignedTo);
            }
        }

        #endregion

        #region MtUserControlBase

        protected override IResult InitializeStart(object[] args)
        {
            // Expects exactly the button control as the first argument. Otherwise it returns an
            // error before any state is set.
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) })) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            // Create the view model for this control.
            SourceVm = new GeneralToDoChildViewModel(VmSvcPkg);
            // Subscribed before Initialize, so a type change raised during initialization already
            // re-stacks the assignee controls.
            SourceVm.OnToDoTypeChanged += SourceVm_OnToDoTypeChanged;

            // On failure it returns early, so no record-change handler, button handler or assignee
            // setup is attached.
            var result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            // Subscribed only after a successful Initialize, so the handler always finds SourceVm
            // and _saveCloseButtons set.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // Configure the controls.
            SetupButtons();

            // Configure the assignee controls.
            SetupAssigneeFields();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // To Do type combo box.
            BindingService.SetOneWay(ddToDoType, "Enabled", SourceVm, () => SourceVm.IsToDoTypeSelectionEnabled);
            // nameof gives the literal member name "DisplayValueProperty". It is set before the
            // DataSource binding so that items display with it as soon as they arrive.
            ddToDoType.DisplayMember = nameof(ToDoTypeDto.DisplayValueProperty);
            BindingService.Set(ddToDoType, "DataSource", SourceVm, () => SourceVm.ToDoTypeList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddToDoType, "SelectedValue", SourceVm, () => SourceVm.SelectedToDoType, DataSourceUpdateMode.OnPropertyChanged);
            // Group name combo box.
            BindingService.Set(ddGroupNameList, "Visible", SourceVm, () => SourceVm.IsGroupNameListVisible, DataSourceUpdateMode.OnPropertyChanged);
            // Group and member lists share the type combo's enabled flag, so all three lock
            // together, for example when an existing item is being edited.
            BindingService.Set(ddGroupNameList, "Enabled", SourceVm, () => SourceVm.IsToDoTypeSelectionEnabled, DataSourceUpdateMode.OnPropertyChanged);
            ddGroupNameList.DisplayMember = nameof(GroupNameListDto.DisplayValueProperty);
            BindingService.Set(ddGroupNameList, "DataSource", SourceVm, () => SourceVm.GroupNameList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddGroupNameList, "SelectedValue", SourceVm, () => SourceVm.SelectedGroupName, DataSourceUpdateMode.OnPropertyChanged);
            // Member name combo box.
            BindingService.Set(ddMemberNameList, "Visible", SourceVm, () => SourceVm.IsMemberNameListVisible, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddMemberNameList, "Enabled", SourceVm, () => SourceVm.IsToDoTypeSelectionEnabled, DataSourceUpdateMode.OnPropertyChanged);
            ddMemberNameList.DisplayMember = nameof(MemberNameListDto.DisplayValueProperty);
            BindingService.Set(ddMemberNameList, "DataSource", SourceVm, () => SourceVm.MemberNameList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddMemberNameList, "SelectedValue", SourceVm, () => SourceVm.SelectedMemberName, DataSourceUpdateMode.OnPropertyChanged);

            // Edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);  // Essentially, enable the whole detail pannel.

            // Always succeeds. Binding failures, if any, surface inside BindingService.
            return new Ok();
        }

        /// <summary>
        /// Rules are appended in order, and several target the same control. Each test closes over
        /// SourceVm, so it checks whatever record is current when it runs.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule;

            #region Due Date validations.

            // 1)
            rule = new ValidationRule
            {
                TargetControl = dtDueDate,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => SourceVm?.RecordToEdit.DueDate != null
            };
            rules.Add(rule);

            // 2)
            rule = new ValidationRule
            {
                TargetControl = dtDueDate,
                ErrorMessage = "The Due Date of an uncompleted To Do item must be in the future.",
                ValidationTest = () =>
                {
                    // The comparison is strict. For example, a due date of yesterday on an
                    // incomplete item fails, while today passes, and yesterday on a completed item
                    // passes. A null SourceVm makes the lifted comparison false, so the rule
                    // passes.
                    if (SourceVm?.RecordToEdit.DueDate.Date < DateTime.Today.Date
                        && !SourceVm.RecordToEdit.IsComplete) 
                        return false;
                    return true;
                }
            };
            rules.Add(rule);

            #endregion

            #region Completed Date validations.

            // 3)
            rule = new ValidationRule
            {
                TargetControl = dtCompletedDate,
                ErrorMessage = "The Completed Date cannot be set if the To Do item is not marked complete.",
                ValidationTest = () =>
                {
                    // A null SourceVm yields null, which ?? turns into false, so the rule passes.
                    // It fails only for an incomplete item that has a CompletedDate.
                    if ((!SourceVm?.RecordToEdit.IsComplete ?? false)
                        && SourceVm?.RecordToEdit.CompletedDate != null)
                        return false;
                    return true;
                }
            };
            rules.Add(rule);

            // 4)
            rule = new ValidationRule
            {
                TargetControl = dtCompletedDate,
                ErrorMessage = "The Completed Date must be set if the To Do item is marked complete.",
                ValidationTest = () =>
                {
                    // This mirrors rule 3. Together, the two rules require CompletedDate to be
                    // present exactly when IsComplete is true.
                    if ((SourceVm?.RecordToEdit.IsComplete ?? false) && SourceVm?.RecordToEdit.CompletedDate == null)
                        return false;
                    return true;
                }
            };
            rules.Add(rule);

            #endregion

            #region Description validations.

            // 5)
            rule = new ValidationRule
            {
                TargetControl = tbDescription,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => !string.IsNullOrEmpty(SourceVm?.RecordToEdit.Description)
            };
            // Both null and "" fail. Whitespace-only text passes.
            rules.Add(rule);

            #endregion

            #region Advance Days validations.

            // 6)
            rule = new ValidationRule
            {
                TargetControl = sAdvanceDays,
                ErrorMessage = "Please enter a value of 0 or greater.",
                ValidationTest = () =>
                {
                    // For example, -1 fails while 0 and 5 pass. A null SourceVm makes the
                    // comparison false, so the rule passes.
                    if (SourceVm?.RecordToEdit.AdvanceDays < 0) return false;
                    return true;
                }
            };
            rules.Add(rule);

            #endregion

            #region Assigned to validations.

            // 7)
            rule = new ValidationRule
            {
                TargetControl = ddMemberNameList,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsMemberNameListVisible)
                    {
                        // The non-short-circuit & evaluates both sides. The rule fails only when
                        // type selection is enabled and no member is chosen, so an edited item
                        // with no selection passes.
                        if (SourceVm.IsToDoTypeSelectionEnabled // Means that this is a new To Do item, i.e. not editing record.
                            & ddMemberNameList.SelectedItem == null) 
                            return false;
                    }

                    return true;
                }
            };
            rules.Add(rule);

            // 8)
            rule = new ValidationRule
            {
                TargetControl = ddGroupNameList,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (SourceVm.IsGroupNameListVisible)
                    {
                        // Same test as rule 7, applied to the group list when it is the visible
                        // assignee control.
                        if (SourceVm.IsToDoTypeSelectionEnabled // Means that this is a new To Do item, i.e. not editing record.
                            & ddGroupNameList.SelectedItem == null) 
                            return false;
                    }

                    return true;
                }
            };
            rules.Add(rule);

            #endregion

            // Returns Ok once all eight rules are registered. The rules are evaluated later by
            // their consumer.
            return new Ok();
        }

        #endregion

        #region Public Functions

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            // Hands the base class the view model created in InitializeStart. It is null if
            // InitializeStart has not run.
            return SourceVm;
        }

        #endregion

        #region Helper Functions

        private void SetupButtons()
        {
            // Registered once per InitializeStart, so each edit-mode change passes the new mode to
            // the button control.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The cancel button text depends on whether a record is being edited.

                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        /// <summary>
        /// Because the three assignee controls overlap, only the topmost one is seen. The text box
        /// is checked first, then the member list, then the group list, and the first visible one
        /// wins.
        /// </summary>
        private void SourceVm_OnToDoTypeChanged(object sender, int e)
        {
            if (tbAssignedToDisplay.Visible)
            {
                tbAssignedToDisplay.BringToFront();
                return;
            }

            if (ddMemberNameList.Visible)
            {
                ddMemberNameList.BringToFront();
                return;
            }

            if (ddGroupNameList.Visible)
            {
                ddGroupNameList.BringToFront();
                return;
            }
        }

        private void SetupAssigneeFields()
            {
                // Both lists start hidden. Their later visibility comes from the
                // IsMemberNameListVisible and IsGroupNameListVisible bindings.
                ddMemberNameList.Visible = false;
                ddGroupNameList.Visible = false;
                
            // The lists are moved onto the text box's location so that all three occupy the same
            // spot and only z-order and visibility decide which one shows.
            ddMemberNameList.Location = tbAssignedToDisplay.Location;
            ddGroupNameList.Location = tbAssignedToDisplay.Location;

            // The display text box starts on top until a type change restacks the controls.
            tbAssignedToDisplay.BringToFront();
            }

        #endregion
    }
}
