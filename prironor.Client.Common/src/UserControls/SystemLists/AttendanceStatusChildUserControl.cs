/*
 * Edits one attendance status record. It binds the name box and the attendee and default toggles
 * to the record the child view model exposes, and turns on the shared Save button only while that
 * record is dirty. InitializeStart needs an ISaveCloseButtonControl as its first argument. It
 * creates and initializes the view model, then subscribes to its record-change and edit-mode
 * events. Each record change drops the old bindings before binding the new record, and the whole
 * control is enabled only while the view model is in edit mode.
 */
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using Telerik.WinControls.UI;


namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export,
     PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AttendanceStatusChildUserControl : MtListMaintChildUserControl
    {
        public AttendanceStatusChildUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        #region Private Properties

        private ISaveCloseButtonControl _saveCloseButtons;

        private AttendanceStatusChildViewModel SourceVm { get; set; }



        #endregion

        #region Protected Methods

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Bindings are removed first so the controls never stay tied to the previous record;
            // when RecordToEdit is null, the controls are left unbound.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tgAttendeeInd);
            BindingService.Remove(tgIsDefault);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AttendanceStatusName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgAttendeeInd, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsAttendee, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged, true);

                // One-way, so the Save button's Enabled state follows the record's IsDirty flag
                // and never writes back to it.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }

        }
        protected override IResult InitializeStart(object[] args)
        {
            // Fails before anything is created if the arguments don't pass CheckArgs for a single
            // ISaveCloseButtonControl.
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new AttendanceStatusChildViewModel(VmSvcPkg);
            IResult result = SourceVm.Initialize(this);

            // On failure the error is returned before any event is subscribed or any button is set
            // up.
            if (result.IsError) return result;

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
     
            SetupButtons();
            SetupTooltips();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Disables every input on the control whenever the view model leaves edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // IsNullOrEmpty only rejects an empty name, so a name made only of spaces passes.
            var r1 = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => !string.IsNullOrEmpty(tbName.Text)
            };
            rules.Add(r1);

            return new Ok();
        }

        #endregion

        #region Public Methods

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }
        #endregion

        #region Private Methods

        private void SetupButtons()
        {
            // Keeps the cancel button text in step with the child record's edit mode.
            SourceVm.OnChildRecordEditModeChanged +=
                (sender, args) => { _saveCloseButtons.SetListMaintCancelText(args.IsEditMode); };
        }

        private void SetupTooltips()
        {
            tgAttendeeInd.ToolTipText = "Indicates whether an activity attendee with this status counts toward the attendance limit of the activity.";
        }
        #endregion

    }
}
