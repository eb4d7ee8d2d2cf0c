/*
 * Provides a screen for restoring a database from a backup file, driven by a
 * RestoreDatabaseViewModel through the base class's staged initialization. InitializeStart builds
 * the view model once from the exported directory and database-version services, runs its
 * Initialize and wires the buttons; later calls only reset the tool. InitializeDataBindings then
 * ties the file and name boxes, browse icon, run enablement, upgrade controls and result display
 * to view-model properties. InitializeValidation adds a rule that the chosen backup file exists.
 * Button clicks are forwarded to the view model's RunTool, BrowseForFile and RunUpgrade.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.DatabaseToolkit.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DatabaseToolkit.UserControls
{
    [Export]
    public partial class RestoreDatabaseUserControl : ToolkitUserControlBase
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RestoreDatabaseUserControl()
            : base(Enum.ToolkitToolType.Restore)
        {
            // InitializeComponent must come first so the controls exist before the calls below
            // touch btnRun and lblResultMessage.
            InitializeComponent();

            SetTransparentBackground();

            // Do not allow running until validated.
            btnRun.Enabled = false;

            // Clear results information.
            lblResultMessage.Text = string.Empty;
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Flag indicating whether or not the initialization is complete.
        /// </summary>
        private bool IsInitComplete { get; set; }

        #endregion

        #region Mef Overrides

        /// <summary>
        /// Stage 1 initialization is : Base Initializations.
        /// </summary>
        /// <returns></returns>
        protected override IResult InitializeStart(params object[] args)
        {
            // Run only once.  Let view model determine if something changed based on an object "Save" or something.
            if (!IsInitComplete)
            {
                // Create View Model.
                var dirSvc = MefService.GetExportedValue<IDirectoryService>();
                var dbVersionSvc = MefService.GetExportedValue<IDatabaseVersionService>();
                SourceVm = new RestoreDatabaseViewModel(VmSvcPkg, dirSvc, dbVersionSvc);

                // Initialize.
                var result = SourceVm.Initialize(this);
                // On failure the error is returned as is and IsInitComplete stays false, so the
                // next call builds a fresh view model instead of resetting, and no buttons are
                // wired yet.
                if (result.IsError)
                {
                    return result;
                }

                // Assign buttons.
                RunButton = btnRun;

                // Runs only on the first successful pass; wiring again on later calls would add
                // duplicate Click handlers and fire each command more than once.
                SetupButtons();

                IsInitComplete = true;
            }
            else
            {
                // Reset the tool.
                SourceVm.ResetTool();
            }

            return new Ok();
        }

        /// <summary>
        /// Returns the view model built in InitializeStart, so callers work on the same state this
        /// control binds to.
        /// </summary>
        public override IToolkitViewModel GetToolViewModel()
        {
            return SourceVm;
        }

        /// <summary>
        /// Stage 2 initialization is : Controls and View Model Data Bindings.
        /// </summary>
        /// <returns></returns>
        protected override IResult InitializeDataBindings()
        {
            // Bindings.
            var vm = SourceVm as RestoreDatabaseViewModel;
            // The as cast yields null when SourceVm is not a RestoreDatabaseViewModel; the stage
            // then reports an error instead of binding.
            if (vm == null)
            {
                return new AppError("Invalid viewmodel.");
            }

            // User Widgets.
            BindingService.Set(tbRestoreFrom, "Text", vm.RestoreSettings, () => vm.RestoreSettings.SelectedBackupFileName);
            BindingService.Set(tbNewDatabaseName, "Text", vm.RestoreSettings, () => vm.RestoreSettings.NewDatabaseName);
            BindingService.Set<Image>(pbBrowse, "Image", vm.RestoreSettings, () => vm.RestoreSettings.BrowseIcon);

            // Enabled or Disable Run.
            BindingService.SetOneWay(btnRun, "Enabled", vm, () => vm.IsRunToolAllowed);

            // Upgrade Controls.
            BindingService.SetOneWay(lblUpgradeMessage, "Visible", vm, () => vm.IsUpgradeNeeded);
            // The message and the upgrade button share IsUpgradeNeeded, so they appear and hide
            // together.
            BindingService.SetOneWay(btnUpgrade, "Visible", vm, () => vm.IsUpgradeNeeded);

            // Results.
            BindingService.Set(lblResultMessage, "Visible", SourceVm, () => SourceVm.IsResultsVisible);
            // Label and image both follow IsResultsVisible; these bind through SourceVm's shared
            // interface rather than the cast vm.
            BindingService.Set(pbResultImage, "Visible", SourceVm, () => SourceVm.IsResultsVisible);
            BindingService.Set(lblResultMessage, "Text", SourceVm, () => SourceVm.ResultMessage);
            BindingService.Set(pbResultImage, "Image", SourceVm, () => SourceVm.ResultImage);

            return new Ok();
        }

        /// <summary>
        /// Stage 3 initialization is : Adding validation rules.
        /// </summary>
        /// <returns></returns>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The test passes whenever the control is not active, so an idle tool never blocks
            // validation; when active, an empty or misspelled path fails File.Exists and the
            // message is shown against tbRestoreFrom.
            rules.Add(new ValidationRule { TargetControl = tbRestoreFrom, ErrorMessage = "The specified file is not valid or does not exist.", ValidationTest = () => { return !IsActive || File.Exists(((RestoreDatabaseViewModel)SourceVm).RestoreSettings.SelectedBackupFileName); } });

            return new Ok();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Wires up and connects buttons, this would be a call to a command.
        /// </summary>
        private void SetupButtons()
        {
            btnRun.Click += (e, p) => SourceVm.RunTool();

            pbBrowse.Click += (e, p) => SourceVm.BrowseForFile();
            pbBrowse.ToolTipText = "Choose File";

            // RunUpgrade exists only on RestoreDatabaseViewModel, so the upgrade button is wired
            // only when the cast succeeds and otherwise has no handler.
            var vm = SourceVm as RestoreDatabaseViewModel;
            if (vm != null)
            {
                btnUpgrade.Click += (e, p) => vm.RunUpgrade();
            }
        }

        #region IDisposible

        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1; it is released only on explicit disposal, then the base
            // class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
