/*
 * Edits one location type record: the name text box and the default toggle are bound to the view
 * model's record being edited, and they are bound again each time that record changes.
 * InitializeStart takes the save/close button control, builds and initializes the view model, then
 * subscribes to its events. The Save button is enabled only while the record is dirty. The whole
 * control is enabled only in edit mode, and a non-empty name is required.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Mvvm;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class LocationTypeChildUserControl : MtListMaintChildUserControl
    {

        #region Constructors and Destructors

        public LocationTypeChildUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        #endregion

        #region Local Variables

        private ISaveCloseButtonControl _saveCloseButtons;

        #endregion

        #region Properties
        LocationTypeChildViewModel SourceVm { get; set; }

        #endregion

        #region EventHandlers

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Bindings to the previous record are removed first, so the controls stop updating it;
            // when RecordToEdit is null, the controls are left unbound.
            BindingService.Remove(_saveCloseButtons.SaveButton);

            BindingService.Remove(tbName);
            BindingService.Remove(tgIsDefault);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LocationTypeName);
                
                BindingService.Set(tgIsDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault);

                // One-way, so the Save button only follows IsDirty and never writes back to the
                // record.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit,
                        () => SourceVm.RecordToEdit.IsDirty);


            }
        }
        #endregion
        #region Local Methods

        protected override IResult InitializeStart(object[] args)
        {

            if (!CheckArgs(args, typeof(ISaveCloseButtonControl)))
                return new AppErrorInvalidArg(GetType().Name,"Invalid parameter.");

           // The cast is safe because CheckArgs has just confirmed that args[0] has this type.
           _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new LocationTypeChildViewModel(VmSvcPkg);

            // If the view model fails to initialize, that error is returned before any event is
            // hooked or any button is set up.
            var r = SourceVm.Initialize(this);
            if (r.IsError)
                return r;

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            SetupToolTips();

            return r;
        }

        protected override IResult InitializeDataBindings()
        {
            // Outside edit mode this disables the control and all of its editors at once.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var r = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only null or empty text fails; a name of only spaces passes.
                    if (string.IsNullOrEmpty(tbName.Text))
                        return false;
                    return true;
                }
            };
            rules.Add(r);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion


        #region Local Methods

        private void SetupButtons()
        {
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The cancel button text is switched to match the child's current edit mode.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        private void SetupToolTips()
        {

        }
        #endregion

       
    }
}
