/*
 * Edit panel for one activity location record. Name, code, description, comments and the active
 * toggle are bound two-way to the view model's RecordToEdit, and the type dropdown is bound to the
 * view model's list and selection. InitializeStart takes the save/close control as its first
 * argument, builds and initializes the view model, subscribes to record changes and then wires the
 * buttons. InitializeDataBindings reads SourceVm, so it only works once InitializeStart has
 * created it. Each time the edited record changes, the per-record bindings are dropped and rebuilt
 * against the new record.
 */
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using ValidationRule = prironor.Shared.Base.ValidationRule;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export()]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityLocationChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Comes from the first initialization argument. Its save button is rebound on every record
        /// change, and its cancel text follows edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public ActivityLocationChildUserControl()
        {
            this.InitializeComponent();

            this.SetTransparentBackground();
        }

        /// <summary>
        /// Created in InitializeStart and null before then, so the handlers and bindings below rely
        /// on that call having run.
        /// </summary>
        private ActivityLocationChildViewModel SourceVm { get; set; }

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Bindings are removed first so that no control stays tied to the previous record when
            // the new one is null. The type dropdown is bound to the view model rather than the
            // record, so it is left alone here.
            BindingService.Remove(this._saveCloseButtons.SaveButton);
            BindingService.Remove(this.tbName);
            BindingService.Remove(this.tbCode);
            BindingService.Remove(this.tbDescription);
            BindingService.Remove(this.tbComments);
            BindingService.Remove(this.tgIsActive);

            if (this.SourceVm.RecordToEdit != null)
            {
                BindingService.Set(this.tbName, nameof(tbName.Text), this.SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LocationName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(this.tbCode, nameof(tbCode.Text), this.SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LocationCode, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(this.tbDescription, nameof(tbDescription.Text), this.SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LocationDescription, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(this.tbComments, nameof(tbComments.Text), this.SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LocationComments, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(this.tgIsActive, nameof(tgIsActive.Value), this.SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive, DataSourceUpdateMode.OnPropertyChanged, true);
                // One-way binding: Save is enabled only while the current record reports IsDirty.
                BindingService.SetOneWay(this._saveCloseButtons.SaveButton, nameof(this._saveCloseButtons.SaveButton.Enabled), this.SourceVm.RecordToEdit, () => this.SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override IResult InitializeStart(params object[] args)
        {
            // If the arguments fail the check, an error is returned and nothing else is set up.
            if (!this.CheckArgs(args, typeof(ISaveCloseButtonControl)))
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");

            this._saveCloseButtons = (ISaveCloseButtonControl)args[0];

            this.SourceVm = new ActivityLocationChildViewModel(this.VmSvcPkg);
            // If Initialize fails, its error is returned with no change handler attached and no
            // buttons wired.
            var result = this.SourceVm.Initialize(this);
            if (result.IsError) return result;

            this.SourceVm.OnRecordToEditChanged += this.SourceVm_OnRecordToEditChanged;

            this.SetupButtons();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // The whole panel is enabled only while the view model is in edit mode.
            BindingService.SetOneWay(  this,      nameof(Enabled),          this.SourceVm, () => this.SourceVm.IsEditMode);

            BindingService.Set(this.ddLocationType, nameof(this.ddLocationType.DataSource), 
                this.SourceVm, () => this.SourceVm.LocationTypes, DataSourceUpdateMode.OnPropertyChanged, true);
            // The list shows each item's DisplayValueProperty, and the choice is written back
            // through SelectedLocationType.
            this.ddLocationType.DisplayMember = nameof(LocationTypeListDto.DisplayValueProperty);
            BindingService.Set(this.ddLocationType, nameof(this.ddLocationType.SelectedValue), 
                this.SourceVm, () => this.SourceVm.SelectedLocationType, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The rule fails only on null or empty text, so a name of "   " passes.
            var rule = new ValidationRule
            {
                TargetControl = this.tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    if (string.IsNullOrEmpty(this.tbName.Text)) return false;
                    return true;
                }
            };
            rules.Add(rule);

            // The rule fails while no item is selected in the type dropdown.
            rule = new ValidationRule
            {
                TargetControl = this.ddLocationType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (this.ddLocationType.SelectedItem == null) return false;
                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return this.SourceVm;
        }

        private void SetupButtons()
        {
            // Each event carries the new IsEditMode flag, and the cancel button's text follows it.
            this.SourceVm.OnChildRecordEditModeChanged += (sender, args) => { this._saveCloseButtons.SetListMaintCancelText(args.IsEditMode); };

            // Each stored-comment button fills its own box: the lower one fills comments, the
            // upper one fills description.
            this.btnStoredComment.SetTargetTextBox(this.tbComments);
            this.btnDescStoredComment.SetTargetTextBox(this.tbDescription);
        }
    }
}
