/*
 * Code-behind for a panel that edits the settings of one view column. InitializeStart checks its
 * two arguments, builds and initializes the view model, and then subscribes to record changes.
 * InitializeDataBindings binds only what depends on the view model itself: the sort-level dropdown
 * and whether the whole panel is enabled. Each time the view model switches records,
 * SourceVm_OnRecordToEditChanged clears the record-level bindings and rebinds the controls to the
 * new record. Validation requires a display name before a save can pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class ViewColumnsChildUserControl : MtListMaintChildUserControl
    {
        #region Fields & Constructor
        /// <summary>
        /// Supplied by the caller as args[0]. Its SaveButton's Enabled state follows the edited
        /// record's IsDirty, and its cancel text follows edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public ViewColumnsChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Created in InitializeStart, so it is null until that method runs. It is also the object
        /// returned by GetSourceViewModel.
        /// </summary>
        private ViewColumnsChildViewModel SourceVm { get; set; }
        #endregion
        #region Events
        /// <summary>
        /// Rebinds the editor controls whenever the view model switches to a different record.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Clears the bindings from the previous record first, so no control stays tied to the
            // old record. This runs even when the new record is null, so a null record leaves
            // these controls unbound. ddSortOrder is not in this list because it is bound once, to
            // SourceVm, in InitializeDataBindings.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbDisplayName);
            BindingService.Remove(tgHideColumn);
            BindingService.Remove(tgHideHeading);
            BindingService.Remove(tgDescending);
            BindingService.Remove(tbPreText);
            BindingService.Remove(tbPostText);
            BindingService.Remove(scWidth);
            BindingService.Remove(ddCase);
            BindingService.Remove(ddAlignment);
            BindingService.Remove(ddFieldArea);
            BindingService.Remove(ddFieldName);
            BindingService.Remove(tgSearchable);

            if(SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbDisplayName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DisplayName);
                BindingService.Set(tgHideColumn, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsHideColumn);
                BindingService.Set(tgHideHeading, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsHideHeading);
                BindingService.Set(tgDescending, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDescendingSort);
                BindingService.Set(tgSearchable, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsSearchable);

                BindingService.SetOneWay(tbPreText, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsPrePostTextEnabled);
                BindingService.Set(tbPreText, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.PreText);
                BindingService.SetOneWay(tbPostText, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsPrePostTextEnabled);
                BindingService.Set(tbPostText, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.PostText);

                BindingService.Set(scWidth, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ColumnWidth);
                BindingService.SetOneWay(ddCase, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsCaseEnabled);

                BindingService.SetOneWay(ddAlignment, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsAlignmentEnabled);

                // These two bind "Disabled" rather than "Enabled". A true IsLinkedToDatabase
                // therefore locks the field area and field name dropdowns.
                BindingService.SetOneWay(ddFieldArea, "Disabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsLinkedToDatabase);
                BindingService.SetOneWay(ddFieldName, "Disabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsLinkedToDatabase);

                // Each DisplayMember is set before its DataSource is bound, so the list shows that
                // property from the start.
                ddCase.DisplayMember = "DisplayValueProperty";
                BindingService.Set(ddCase, "DataSource", SourceVm, () => SourceVm.CaseList);
                BindingService.Set(ddCase, "SelectedValue", SourceVm, () => SourceVm.SelectedCase);
                ddAlignment.DisplayMember = "DisplayValueProperty";
                BindingService.Set(ddAlignment, "DataSource", SourceVm, () => SourceVm.AlignmentList);
                BindingService.Set(ddAlignment, "SelectedValue", SourceVm, () => SourceVm.SelectedAlignment);
                ddFieldArea.DisplayMember = "AreaName";
                BindingService.Set(ddFieldArea, "DataSource", SourceVm, () => SourceVm.FieldAreaList);
                BindingService.Set(ddFieldArea, "SelectedValue", SourceVm, () => SourceVm.SelectedFieldArea);
                ddFieldName.DisplayMember = "ColumnDisplayName";
                BindingService.Set(ddFieldName, "DataSource", SourceVm, () => SourceVm.FieldList);
                BindingService.Set(ddFieldName, "SelectedValue", SourceVm, () => SourceVm.SelectedField);
                
                // The Save button is enabled only while the current record reports unsaved
                // changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }
        #endregion
        #region Abstract Methods
        /// <summary>
        /// Expects args[0] to be an ISaveCloseButtonControl and args[1] to be a WorkspaceTypeEnum.
        /// The casts below rely on CheckArgs accepting exactly this order. If the check fails, the
        /// method returns an error before any field is set.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl), typeof(WorkspaceTypeEnum) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];
            WorkspaceTypeEnum caller = (WorkspaceTypeEnum)args[1];

            SourceVm = new ViewColumnsChildViewModel(VmSvcPkg, caller);

            // When initialization fails, its result is returned before the record-change handler
            // and the button hook are attached. The panel then never reacts to record changes.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Subscribed only after _saveCloseButtons is assigned, because the handler uses its
            // SaveButton.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();
            SetupTooltips();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            ddSortOrder.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddSortOrder, "DataSource", SourceVm, () => SourceVm.SortLevelList);
            BindingService.Set(ddSortOrder, "SelectedValue", SourceVm, () => SourceVm.SelectedSortLevel);

            // Ties the whole panel's Enabled state to the view model's edit mode, so no child
            // control can be edited outside edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Checks only for null or empty text. An entry of " " passes, while "" fails with the
            // message below.
            rules.Add(new ValidationRule
            {
                TargetControl = tbDisplayName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    if (!string.IsNullOrEmpty(tbDisplayName.Text))
                    {
                        return true;
                    }

                    return false;
                }
            });

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }
        #endregion
        #region Private Methods
        private void SetupButtons()
        {
            // Passes each child edit-mode change on to the save/close control, which switches its
            // cancel text based on args.IsEditMode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) => { _saveCloseButtons.SetListMaintCancelText(args.IsEditMode); };
        }

        private void SetupTooltips()
        {
            tbPreText.ToolTipText = "Text to display immediately before the text in the field.";
            tbPostText.ToolTipText = "Text to display immediately after the text in the field.";
            // The designer limits this spinner to values from 10 to 500, starting at 10.
            scWidth.ToolTipText = "The exact width of the column. This is easier to set by resizing the column on the view preview, but you can use this setting to make minor adjustments, or make it match another column.";
            tgSearchable.ToolTipText = "Whether the field will be included when searching via the search box at the top of the workspace.";
        }
        #endregion
    }
}
