/*
 * Provides the edit panel for one address format record: a name, five format lines, a default
 * toggle and a read-only sample address. InitializeStart takes the save/close button control from
 * its arguments, creates the view model and subscribes to its record-change and edit-mode events.
 * Each time the view model's RecordToEdit changes, the controls are unbound and rebound to the new
 * record, and the save button's Enabled follows the record's IsDirty. The whole control is enabled
 * only while the view model reports edit mode, and validation requires a name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AddressFormatChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Set from args[0] in InitializeStart; the record-change handler and the edit-mode handler
        /// both use it, so it must be assigned before either event fires.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public AddressFormatChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private AddressFormatChildViewModel SourceVm { get; set; }

        /// <summary>
        /// Runs on every record switch, so the earlier bindings are removed first and the controls
        /// are not left tied to the previous record.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tbLine1);
            BindingService.Remove(tbLine2);
            BindingService.Remove(tbLine3);
            BindingService.Remove(tbLine4);
            BindingService.Remove(tbLine5);
            BindingService.Remove(tbSampleAddress);
            BindingService.Remove(tgIsDefault);

            // With no record, the controls stay unbound, including the save button.
            if ( SourceVm.RecordToEdit != null )
            {
                BindingService.Set(tbName, nameof(tbName.Text), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.FormatName);
                BindingService.Set(tbLine1, nameof(tbLine1.Text), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.Line1);
                BindingService.Set(tbLine2, nameof(tbLine2.Text), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.Line2);
                BindingService.Set(tbLine3, nameof(tbLine3.Text), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.Line3);
                BindingService.Set(tbLine4, nameof(tbLine4.Text), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.Line4);
                BindingService.Set(tbLine5, nameof(tbLine5.Text), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.Line5);
                // One-way because the sample is computed on the record and only displayed.
                BindingService.SetOneWay(tbSampleAddress, nameof(tbSampleAddress.Text), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.SampleAddress);
                BindingService.Set(tgIsDefault, nameof(tgIsDefault.Value), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.IsDefault);
                // The save button is enabled only while the current record has unsaved changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Requires args[0] to be an ISaveCloseButtonControl; otherwise initialization stops
            // here and nothing is created or subscribed.
            if ( !CheckArgs(args, typeof(ISaveCloseButtonControl)) )
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new AddressFormatChildViewModel(VmSvcPkg);

            // On error the result is returned before the record-change handler is attached, so no
            // bindings are ever made.
            var result = SourceVm.Initialize(this);
            if ( result.IsError )
                return result;

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();
            SetupToolTips();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Depends on SourceVm created in InitializeStart; the whole panel is disabled outside
            // edit mode.
            BindingService.SetOneWay(this, nameof(Enabled), SourceVm,
                () => SourceVm.IsEditMode);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only null or empty fails, so a name of "   " passes this rule.
                    if ( string.IsNullOrEmpty(tbName.Text) )
                    {
                        return false;
                    }

                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        private void SetupButtons()
        {
            // Switches the cancel button's text whenever the view model enters or leaves edit
            // mode.
            SourceVm.OnChildRecordEditModeChanged += ( sender, args ) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        private void SetupToolTips()
        {
            string addressFormatHelp = "Use any of the following keywords to build the address format. " +
                                             " Anything that doesn't match the keywords exactly will be" +
                                             " show as written. i.e., '[CITY], [STATE]' will display as" +
                                             " 'MyTown, TX'" + Environment.NewLine + Environment.NewLine +
                                             "The following keywords are valid: [ADDRESS] [CITY] [COUNTY]" +
                                             " [STATE] [POSTCODE] [COUNTRY]";

            // Only the five format line boxes get this help text; the name box keeps none.
            tbLine1.ToolTipText = addressFormatHelp;
            tbLine2.ToolTipText = addressFormatHelp;
            tbLine3.ToolTipText = addressFormatHelp;
            tbLine4.ToolTipText = addressFormatHelp;
            tbLine5.ToolTipText = addressFormatHelp;
        }
    }
}
