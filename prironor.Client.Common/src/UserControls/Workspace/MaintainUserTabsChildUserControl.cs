/*
 * Edit panel for a single user tab record. It shows the tab name read-only and a visibility
 * toggle, and binds both to the child view model's current record. InitializeStart receives the
 * host's save/close buttons, creates and initializes the view model, and only then subscribes to
 * its record-changed event. Each record change clears the old bindings and rebinds the controls
 * and the save button to the new record. InitializeDataBindings ties the notice label and the
 * whole control's enabled state to view-model flags.
 */
using System;
using System.Windows.Forms;

using prironor.Client.Common.ViewModels.Workspace;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class MaintainUserTabsChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Set from the only initialization argument; its save button is rebound for each record,
        /// and its cancel text follows edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public MaintainUserTabsChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        //// Properties

        private MaintainUserTabsChildViewModel SourceVm { get; set; }

        //// Events

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Remove current bindings.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tgIsVisible);
            BindingService.Remove(tbSectionName);

            // When no record is selected the controls stay unbound, because the earlier bindings
            // have already been removed.
            if (SourceVm.RecordToEdit == null)
                return;

            BindingService.Set(tbSectionName, "Text",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.TabName);
            // The toggle can be used only for hideable records; its Value binding is two-way, so
            // changes go back to IsVisibleEdit.
            BindingService.SetOneWay(tgIsVisible, "Enabled",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsHideable);
            BindingService.Set(tgIsVisible, "Value",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsVisibleEdit);
            // Save stays disabled until the current record reports IsDirty.
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled",
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
        }

        //// Methods

        protected override IResult InitializeStart(object[] args)
        {
            // Fails with an invalid-argument error unless CheckArgs accepts the arguments against
            // the single expected type.
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
                return new AppErrorInvalidArg(GetType().Name);

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new MaintainUserTabsChildViewModel(VmSvcPkg);

            // On failure this returns before any event handler is attached.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // Source ViewModel event handlers.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // UserControl event handlers.
            SetupButtons();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Replaces the designer's notice text when the bindings are set up.
            lblCannotHideNotice.Text = "This page is required.";

            BindingService.SetOneWay(
                lblCannotHideNotice, "Visible", this.SourceVm,
                () => this.SourceVm.ShowCannotHideNotice);

            // Outside edit mode the whole panel, including the toggle, is disabled.
            BindingService.SetOneWay(
                this, "Enabled", this.SourceVm,
                () => this.SourceVm.IsEditMode);

            return new Ok();
        }

        public override Shared.Interfaces.ViewModels.IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        private void SetupButtons()
        {
            // The cancel button's text is switched each time the child record's edit mode changes.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
        }
    }
}
