/*
 * Edits one address type record inside a list-maintenance screen. InitializeStart takes the shared
 * save/close buttons, then builds, initializes and subscribes to the child view model. Each time
 * the view model switches the record being edited, the name box, default toggle and save button
 * are rebound to the new record. The control is enabled only while the view model is in edit mode,
 * and the name must not be empty.
 */
namespace prironor.Client.Common.UserControls.SystemLists
{
    using System.ComponentModel.Composition;
    using prironor.Mef;
    using prironor.Resources;
    using prironor.Shared.Base;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Interfaces.UserControls;
    using prironor.Shared.Interfaces.ViewModels;
    using prironor.Shared.Results;
    using prironor.Shared.Services;
    using prironor.Client.Common.ViewModels.SystemLists;
    using prironor.Shared.DTOs.Picklists;
    using System.Windows.Forms;
    using System;

    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AddressTypeChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Set from args[0] in InitializeStart and used to rebind the save button and update the
        /// cancel text.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public AddressTypeChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private AddressTypeChildViewModel SourceVm { get; set; }

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Drops the old bindings first so the controls never stay tied to the previous record;
            // with a null record they are left unbound.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tgIsDefault);
            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbName, nameof(tbName.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AddressTypeName, DataSourceUpdateMode.OnPropertyChanged);
                BindingService.Set(tgIsDefault, nameof(tgIsDefault.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged);
                // Save only reads IsDirty, so it becomes enabled as soon as either field changes
                // the record.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Unless args match the single expected button-control type, returns an
            // invalid-argument error before anything is created.
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new AddressTypeChildViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            // If the view model fails to start, returns early without subscribing, so no
            // record-change or edit-mode events reach this control.
            if (result.IsError)
            {
                return result;
            }

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            SetupButtons();
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Relies on SourceVm having been set in InitializeStart; the control is disabled
            // whenever the view model is not in edit mode.
            BindingService.SetOneWay(this, nameof(Enabled), SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref System.Collections.Generic.List<ValidationRule> rules)
        {
            // Passes for any non-empty name, including whitespace-only text; null or empty text
            // fails with the shown message.
            var rule1 = new ValidationRule()
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => string.IsNullOrEmpty(tbName.Text) ? false : true
            };
            rules.Add(rule1);
            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        private void SetupButtons()
        {

            // Keeps the cancel button text in step with the edit mode the view model reports.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }
    }
}
