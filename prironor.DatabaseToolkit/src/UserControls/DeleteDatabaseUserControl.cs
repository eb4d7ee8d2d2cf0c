/*
 * A user control for deleting a database chosen from a list of local database profiles, where the
 * user must type YES in the confirmation box before the delete can run. The base class's setup
 * hooks create a DeleteDatabaseViewModel and bind the profile list, the selection, the
 * confirmation text, the run button's enabled state and the result message and image to it. They
 * also register one validation rule for the profile selection and one for the confirmation text.
 * Clicking the run button calls the view model's RunTool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.DatabaseToolkit.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.DatabaseToolkit.UserControls
{
    [Export]
    public partial class DeleteDatabaseUserControl : ToolkitUserControlBase
    {
        public DeleteDatabaseUserControl() : base(ToolkitToolType.DeleteDatabase)
        {
            InitializeComponent();

            SetTransparentBackground();

            // Starts disabled; once the bindings are set up, the Enabled state follows
            // vm.IsRunToolAllowed instead.
            btnRun.Enabled = false;
        }

        #region Initialization

        /// <summary>
        /// Set only after the view model is created and its Initialize succeeds, so a failed start
        /// is retried from scratch on the next call.
        /// </summary>
        private bool IsInitComplete { get; set; }

        /// <summary>
        /// The first successful call builds and initializes the view model and hands btnRun to the
        /// base as RunButton. Every later call only resets the existing tool state.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!IsInitComplete)
            {
                SourceVm = new DeleteDatabaseViewModel(VmSvcPkg, LoginData);

                var result = SourceVm.Initialize(this);
                // Returning early leaves IsInitComplete false and RunButton unassigned.
                if (result.IsError)
                    return result;

                RunButton = btnRun;

                IsInitComplete = true;
            }
            else
            {
                SourceVm.ResetTool();
            }

            return new Ok();
        }

        #endregion

        #region Interface Implementations

        public override IToolkitViewModel GetToolViewModel()
        {
            return SourceVm;
        }

        #endregion

        #region DataBinding & Events

        protected override IResult InitializeDataBindings()
        {
            // The bindings below need members that exist only on the delete view model, so any
            // other view model type is rejected.
            if (!(SourceVm is DeleteDatabaseViewModel vm))
                return new AppError("Invalid viewmodel.");

            #region DataBinding

            // tbConfirmation uppercases input and takes at most 3 characters, so typing "yes"
            // reaches ConfirmationText as "YES".
            BindingService.Set(tbConfirmation, "Text", vm.DeleteSettings, () => vm.DeleteSettings.ConfirmationText, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddDatabaseProfile, "DataSource", vm, () => vm.LocalDatabaseProfileList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Profiles are listed by their ProfileName property.
            ddDatabaseProfile.DisplayMember = "ProfileName";
            BindingService.Set(ddDatabaseProfile, "SelectedValue", vm, () => vm.SelectedDatabaseProfile, DataSourceUpdateMode.OnPropertyChanged, true);
            ddDatabaseProfile.NullText = @"Choose...";

            BindingService.SetOneWay(btnRun, "Enabled", vm, () => vm.IsRunToolAllowed);

            BindingService.Set(lblResultMessage, "Visible", SourceVm, () => SourceVm.IsResultsVisible, DataSourceUpdateMode.OnPropertyChanged, true); //@DataBinding
            BindingService.Set(pbResultImage, "Visible", SourceVm, () => SourceVm.IsResultsVisible, DataSourceUpdateMode.OnPropertyChanged, true); //@DataBinding
            BindingService.Set(lblResultMessage, "Text", SourceVm, () => SourceVm.ResultMessage, DataSourceUpdateMode.OnPropertyChanged, true); //@DataBinding
            BindingService.Set(pbResultImage, "Image", SourceVm, () => SourceVm.ResultImage, DataSourceUpdateMode.OnPropertyChanged, true); //@DataBinding

            #endregion

            #region Events

            //User Control Event Declarations
            btnRun.Click -= (e, p) => { SourceVm.RunTool(); }; //@Event-Declaration
            btnRun.Click += (e, p) => { SourceVm.RunTool(); }; //@Event-Declaration

            #endregion

            return new Ok();
        }

        /// <summary>
        /// Each test fails only while the control is active; when it is inactive, both rules pass
        /// regardless of input.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            /***Validation Rules***/
            ValidationRule rule = new ValidationRule
            {
                TargetControl = ddDatabaseProfile,
                ErrorMessage = @"Please select a value.",
                ValidationTest = () =>
                {
                    if (IsActive && ddDatabaseProfile.SelectedItem == null) return false;
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbConfirmation,
                ErrorMessage = @"Please enter a value.",
                ValidationTest = () =>
                {
                    // This is an exact, case-sensitive match, but the box's Upper casing already
                    // turns "yes" into "YES".
                    if (IsActive && !tbConfirmation.Text.Equals("YES")) return false;
                    return true;
                }
            };
            rules.Add(rule);
            /***Validation Rules***/

            return new Ok();
        }

        protected override IResult InitializeEnd()
        {
            // Clears the selection so the combo starts empty and shows its "Choose..." null text.
            ddDatabaseProfile.SelectedIndex = -1;
            return new Ok();
        }

        #endregion
    }
}
