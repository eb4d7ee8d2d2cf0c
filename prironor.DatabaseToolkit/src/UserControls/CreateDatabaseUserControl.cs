/*
 * Collects a database name, a user name and an optional password, binds them to a
 * CreateDatabaseViewModel, and validates them before the run button starts the tool.
 * InitializeStart creates and initializes the view model once and only resets it on later calls.
 * InitializeDataBindings depends on that view model: without it the cast fails and it returns an
 * error before binding anything. Bindings link text boxes two-way to the settings and password
 * data, and drive enabled and visible states one-way from view-model flags. InitializeValidation
 * adds rules that read the control text directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.DatabaseToolkit.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DatabaseToolkit.UserControls {
	[Export]
    public partial class CreateDatabaseUserControl : ToolkitUserControlBase {

        /// <summary>
        /// The run button starts disabled; once bindings exist, its Enabled state follows
        /// IsRunToolAllowed.
        /// </summary>
        public CreateDatabaseUserControl():base(ToolkitToolType.CreateDatabase) {
            InitializeComponent();
            SetTransparentBackground();
            btnRun.Enabled = false;
        }

        /// <summary>
        /// Set only after a successful first initialization, so a failed Initialize leaves it false
        /// and the next call builds a new view model.
        /// </summary>
        private bool IsInitComplete {
            get;
            set;
        }
        public override IToolkitViewModel GetToolViewModel() {
            return SourceVm;
        }
        protected override IResult InitializeStart(object[] args) {
            if (!IsInitComplete) {
                IDirectoryService directoryService = MefService.GetExportedValue<IDirectoryService>();
                SourceVm = new CreateDatabaseViewModel(VmSvcPkg, directoryService);

                // On error this returns early, so RunButton, the match icon and IsInitComplete
                // stay unset.
                IResult result = SourceVm.Initialize(this);
                if (result.IsError) {
                    return result;
                }

                RunButton = btnRun;

                // The icon is always the success image; the binding on PasswordData controls only
                // whether it is visible.
                imgNewPasswordMatch.Image = Images.IconSuccess16;
                
                IsInitComplete = true;
            } else {
                SourceVm.ResetTool();
            }

            return new Ok();
        }

        protected override IResult InitializeDataBindings() {
            IToolkitViewModel vm = SourceVm;
            // The as-cast gives null when SourceVm is unset or of another view-model type, which
            // yields an AppError instead of a null dereference in the bindings below.
            CreateDatabaseViewModel createVm = vm as CreateDatabaseViewModel;
			if (createVm == null) {
				return new AppError("Invalid viewmodel.");
			}
			
			//************************ Create Database Section
			BindingService.Set<string>(tbDatabaseName, "Text", createVm.CreateDatabaseSettings, () => createVm.CreateDatabaseSettings.DatabaseName, DataSourceUpdateMode.OnPropertyChanged, true);
			BindingService.Set<string>(tbUserName, "Text", createVm.CreateDatabaseSettings, () => createVm.CreateDatabaseSettings.NewUserName, DataSourceUpdateMode.OnPropertyChanged, true);
			// The toggle is two-way, and both password boxes take their Enabled state from the
			// same IsUsePassword flag, so switching it to NO greys out both.
			BindingService.Set<bool>(tgUsePassword, "Value", createVm, () => createVm.IsUsePassword, DataSourceUpdateMode.OnPropertyChanged, true);
			BindingService.SetOneWay<bool>(tbPassword, "Enabled", createVm, () => createVm.IsUsePassword);
			BindingService.Set<string>(tbPassword, "Text", createVm.PasswordData, () => createVm.PasswordData.Password, DataSourceUpdateMode.OnPropertyChanged, true);
			BindingService.SetOneWay<bool>(tbConfirmPassword, "Enabled", createVm, () => createVm.IsUsePassword);
			BindingService.Set<string>(tbConfirmPassword, "Text", createVm.PasswordData, () => createVm.PasswordData.ConfirmPassword, DataSourceUpdateMode.OnPropertyChanged, true);
			// The check mark appears only when the password data reports a value that matches its
			// confirmation.
			BindingService.SetOneWay<bool>(imgNewPasswordMatch, "Visible", createVm.PasswordData, () => createVm.PasswordData.IsPasswordHasValueAndMatched);
			BindingService.SetOneWay<bool>(btnRun, "Enabled", createVm, () => createVm.IsRunToolAllowed);

			//**************** Results ******************************
			BindingService.Set<bool>(lblResultMessage, "Visible", SourceVm, () => SourceVm.IsResultsVisible, DataSourceUpdateMode.OnPropertyChanged, true);
			BindingService.Set<bool>(pbResultImage, "Visible", SourceVm, () => SourceVm.IsResultsVisible, DataSourceUpdateMode.OnPropertyChanged, true);
			BindingService.Set<string>(lblResultMessage, "Text", SourceVm, () => SourceVm.ResultMessage, DataSourceUpdateMode.OnPropertyChanged, true);
			BindingService.Set<System.Drawing.Image>(pbResultImage, "Image", SourceVm, () => SourceVm.ResultImage, DataSourceUpdateMode.OnPropertyChanged, true);


			// The click handler is attached here rather than in the designer file, and clicking
			// forwards straight to the view model's RunTool.
			btnRun.Click += (e, p) => { 
				SourceVm.RunTool();
			};

			return new Ok();
        }

        /// <summary>
        /// Rules are appended to the caller's list, and each test returns true when the input is
        /// acceptable. Most tests pass automatically while IsActive is false.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules) {
            ValidationRule vr;
            vr = new ValidationRule {
                TargetControl = tbDatabaseName,
                ErrorMessage = "Please enter a value.",
				ValidationTest = () => {
	                if (IsActive) {
		                if ( string.IsNullOrEmpty(tbDatabaseName.Text)) {
			                return false;
		                }
	                }

	                return true;
                }
            };
            rules.Add(vr);

            vr = new ValidationRule {
                TargetControl = tbDatabaseName,
                ErrorMessage = "A database name cannot be numeric.",
				ValidationTest = () => {
	                if (IsActive) {
		                // A name made only of digits, such as 12345, is rejected.
		                if ( RegExHelpers.IsOnlyNumbers(tbDatabaseName.Text)) {
			                return false;
		                }
	                }

	                return true;
                }
            };
            rules.Add(vr);

            vr = new ValidationRule {
                TargetControl = tbDatabaseName,
                ErrorMessage = "A database name cannot begin with a number followed by the letter E because the server can interpret as a floating point number.",
				ValidationTest = () => {
	                if (IsActive) {
		                if ( RegExHelpers.IsStartsWithNumberPlusE(tbDatabaseName.Text)) {
			                return false;
		                }
	                }

	                return true;
                }
            };
            rules.Add(vr);

            vr = new ValidationRule {
                TargetControl = tbDatabaseName,
                ErrorMessage = "The name contains invalid characters. Allowed: 0-9, A-Z, $ and _ (underscore)",
				ValidationTest = () => {
	                if (IsActive) {
		                // The helper reports whether the characters are allowed, so the result is
		                // negated to fail on a disallowed name.
		                if ( !RegExHelpers.IsValidDatabaseNameCharacters(tbDatabaseName.Text)) {
			                return false;
		                }
	                }

	                return true;
                }
            };
            rules.Add(vr);

            vr = new ValidationRule {
                TargetControl = tbUserName,
                ErrorMessage = "Please enter a value.",
				ValidationTest = () => {
	                if (IsActive) {
		                if ( string.IsNullOrEmpty(tbUserName.Text)) {
			                return false;
		                }
	                }

	                return true;
                }
            };
            rules.Add(vr);

            vr = new ValidationRule {
                TargetControl = tbUserName,
                ErrorMessage = "The specified user name is reserved. Please choose another.",
				ValidationTest = () => {
					// This rule has no IsActive check, so it runs whether or not the tool is
					// active. Lower-casing makes the check case-insensitive, so ROOT and System
					// are rejected.
					var lowerCaseUserName = tbUserName.Text.ToLower();
					// if name is in the blacklist return false
					if(lowerCaseUserName == "mtadmin" ||
					   lowerCaseUserName == "system" ||
					   lowerCaseUserName == ".system" ||
					   lowerCaseUserName == "root") {
						return false;
					}

	                return true;
                }
            };
            rules.Add(vr);


            vr = new ValidationRule {
                TargetControl = tbConfirmPassword,
                ErrorMessage = "Passwords do not match.",
				ValidationTest = () => {
	                if (IsActive) {
		                // Fails only when at least one box has text and the two differ. For
		                // example, abc and an empty confirmation fails, while two empty boxes
		                // pass. The toggle is not consulted here.
		                if ( (!string.IsNullOrEmpty(tbPassword.Text) || !string.IsNullOrEmpty(tbConfirmPassword.Text)) && (!tbPassword.Text.Equals(tbConfirmPassword.Text))) {
			                return false;
		                }
	                }

	                return true;
                }
            };
            rules.Add(vr);

            return new Ok();
        }
	}
}
