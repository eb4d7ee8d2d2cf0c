/*
 * Supplies the single-record edit panel for counties: a name field and a yes/no default toggle
 * bound to the record chosen in the parent list. The save/close button control arrives as the one
 * argument to InitializeStart. After the county view model initializes cleanly, its record-change
 * and edit-mode events are hooked up. Every record change rebinds the fields to the new record and
 * ties the save button to its IsDirty flag. Panel enablement follows the view model's IsEditMode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;

using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Client.Common.ViewModels.SystemLists;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CountyChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Assigned in InitializeStart before any event handler is attached; both handlers read it,
        /// so they cannot run with it unset.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        #region Boilerplate Code

        public CountyChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        // Reference to View Model.
        private CountyChildViewModel SourceVm { get; set; }

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Clearing first keeps the controls from holding bindings to the previously edited
            // county. If no record is selected, nothing is rebound and the fields stay detached.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tgIsDefault);

            if (SourceVm.RecordToEdit is not null)
            {
                // Add/replace record in control.Bindings list.
                BindingService.Set(tbName, nameof(tbName.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CountyName,
                                   DataSourceUpdateMode.OnPropertyChanged);
                // Two-way with OnPropertyChanged: toggling writes to IsDefault immediately, which
                // marks the record dirty and enables saving.
                BindingService.Set(tgIsDefault, nameof(tgIsDefault.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault,
                                   DataSourceUpdateMode.OnPropertyChanged);

                // enabledAt the Save button, to enable or disable the button
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(Button.Enabled), SourceVm.RecordToEdit,
                                         () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        #endregion Boilerplate Code

        #region Initialize ViewModel, Models, and Bindings

        protected override IResult InitializeStart(object[] args)
        {
            // The argument array is checked against one expected type. A mismatch returns an
            // invalid-argument error and leaves SourceVm unset.
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new CountyChildViewModel(VmSvcPkg);

            // Set init model values
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }
            // Hooked only after Initialize succeeds, so an error return leaves the view model
            // without this handler.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            return result;
        }

        /// <summary>
        /// Must follow InitializeStart, since it reads SourceVm. Edit mode turns the whole panel
        /// on, and leaving edit mode turns it off.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // Enable/disable this UserControl.
            BindingService.SetOneWay(this, nameof(Enabled), SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule()
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // An empty or null name fails validation, but text such as a single space is
                    // not empty and is accepted.
                    if (string.IsNullOrEmpty(tbName.Text))
                    {
                        return false;
                    }

                    return true;
                }
            };

            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel() => SourceVm;
        #endregion

        #region Button Actions
        private void SetupButtons()
        {
            // Keeps the cancel button's text in step with the edit mode reported by each event.
            SourceVm.OnChildRecordEditModeChanged += (object sender, ListMaintEditModeChangedEventArgs args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }
        #endregion
    }
}
