/*
 * Runs a three-step import dialog inside pnlDataEntry: a general-settings step, a mapping step and
 * a results step. The general control comes from the designer. The map and results controls are
 * built only when the user moves forward to them, and are torn down again when the user steps
 * back. Each step control raises OnStepButtonClick, and the matching handler on this form decides
 * which control to hide and which to show. Errors from initializing a step go to the exception
 * service. The step that raised them stays visible.
 */
using prironor.Client.Common.UserControls.Import;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.Views.Import {

    [Export("ImportDataView", typeof(System.Windows.Forms.Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ImportDataView : ViewDialogBase {

        /// <summary>
        /// The general-step control, held through the step interface; it is assigned in
        /// InitializeForm only after it has initialized successfully.
        /// </summary>
        private IMtUserControl _generalUserControl;
        /// <summary>
        /// The map-step control; it is null until CreateMapControl runs and again after
        /// DestroyMapControl. CreateMapControl only ever stores an ImportMapUserControl here, which
        /// is why the casts below hold.
        /// </summary>
        private IMtUserControl _mapUserControl;
        /// <summary>
        /// The results-step control; it is null except between CreateResultsControl and
        /// DestroyResultsControl, and it only ever holds an ImportResultsUserControl.
        /// </summary>
        private IMtUserControl _resultsUserControl;
        /// <summary>
        /// The exception service, resolved through MEF at the end of InitializeForm; the step
        /// handlers use it to report error results instead of returning them.
        /// </summary>
        private IExceptionService _exceptionSvc;

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        /// ----------------------------------------------------------------------------------
        public ImportDataView() {
            InitializeComponent();
            // Applies the shared resizable-dialog settings, which fit the designer's anchored
            // panel and MinimumSize.
            ControlModService.SetResizableDialogView(this);
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Initialize the form.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="eventArgs">Event args.</param>
        /// <param name="viewDataParm">View data DTO.</param>
        /// <returns>A Result object.</returns>
        /// ----------------------------------------------------------------------------------
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {
            // The first step starts from a newly constructed settings DTO, passed wrapped in an
            // object array.
            ImportGeneralSettingsDto generalSetting = new ImportGeneralSettingsDto();
            IResult result = this.ucGeneral.Initialize(new object[] { generalSetting });
            if (result.IsError) {
                return result;
            }

            // The handler is wired only after Initialize succeeds, so a failed first step never
            // leads to the map step.
            this.ucGeneral.OnStepButtonClick += GeneralControl_OnStepButtonClick;
            this._generalUserControl = this.ucGeneral;

            this.SetOkCancelMode(OkCancelMode.Close);
            LogOpenCloseEvent(EventLogArea.DataMgt, this.Text);
            // The service is resolved last, after the handler is wired but before any user click
            // can raise the event.
            this._exceptionSvc = MefService.GetExportedValue<IExceptionService>();
            return new prironor.Shared.Results.Ok();
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Handles the GeneralControl's OnStepButtonClick event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        /// ----------------------------------------------------------------------------------
        private void GeneralControl_OnStepButtonClick(object sender, ImportStepEventArgs e) {
            // A null map control means the map step has not been built yet, or was discarded by a
            // Back click. It is then created and given the settings carried by the event.
            if(this._mapUserControl == null) {
                this.CreateMapControl();
                IResult result = this._mapUserControl.Initialize(e.GeneralSettings);
                if (result.IsError) {
                    this._exceptionSvc.HandleErrorResult(result);
                    return;
                }
            }
            else {
                // An existing map control is kept and given the new general settings through
                // RefreshSettings, which is reached on the concrete type.
                IResult result = ((ImportMapUserControl)this._mapUserControl).RefreshSettings(e.GeneralSettings);
                if (result.IsError) {
                    this._exceptionSvc.HandleErrorResult(result);
                    return;
                }
            }
            // The general step is swapped for the map step only after the map control has
            // initialized or refreshed without error. On an error the user stays on the general
            // step.
            this._generalUserControl.Hide();
            this._mapUserControl.Show();
            return;
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Handles the MapControl's OnStepButtonClick event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        /// ----------------------------------------------------------------------------------
        private void MapControl_OnStepButtonClick(object sender, ImportStepEventArgs e) {
            // Going back from the map step discards the map control, so the next forward click
            // from the general step takes the create-and-Initialize path.
            if(e.IsBackButton) {
                this._mapUserControl.Hide();
                this._generalUserControl.Show();
                this.DestroyMapControl();
                return;
            }

            // A new results control is built for each forward move, because stepping back from the
            // results step destroys it.
            this.CreateResultsControl();
            IResult result = this._resultsUserControl.Initialize(e.GeneralSettings);
            if (result.IsError) {
                this._exceptionSvc.HandleErrorResult(result);
                return;
            }
            this._mapUserControl.Hide();
            this._resultsUserControl.Show();
            return;
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Handles the ResultsControl's OnStepButtonClick event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        /// ----------------------------------------------------------------------------------
        private void ResultsControl_OnStepButtonClick(object sender, ImportStepEventArgs e) {
            // Only the Back button is handled here. Any other step click from the results control
            // leaves the dialog unchanged.
            if(e.IsBackButton) {
                this._resultsUserControl.Hide();
                this._mapUserControl.Show();
                this.DestroyResultsControl();
            }
            return;
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Creates Results Control
        /// </summary>
        /// ----------------------------------------------------------------------------------
        private void CreateResultsControl() {
            // The busy overlay is switched off in the finally block, so it is cleared even if
            // building or adding the control throws.
            this.SetBusyOverlay(true, false);
            try {
                this._resultsUserControl = new ImportResultsUserControl();
                this.pnlDataEntry.Controls.Add((System.Windows.Forms.Control)this._resultsUserControl);
                ((System.Windows.Forms.Control)this._resultsUserControl).Dock = System.Windows.Forms.DockStyle.Fill;
                ((ImportResultsUserControl)this._resultsUserControl).OnStepButtonClick += ResultsControl_OnStepButtonClick;
            }
            finally {
                this.SetBusyOverlay(false, false);
            }
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Destroys Results Control
        /// </summary>
        /// ----------------------------------------------------------------------------------
        private void DestroyResultsControl() {
            // Repeat calls are tolerated: with no results control in place there is nothing to
            // remove or unhook.
            if (this._resultsUserControl == null) {
                return;
            }

            this.SetBusyOverlay(true, false);
            try {
                // The control is removed from the panel and its handler unhooked before the field
                // is cleared, so the discarded instance can no longer call back into this form.
                this.pnlDataEntry.Controls.Remove((System.Windows.Forms.Control)this._resultsUserControl);
                ((ImportResultsUserControl)this._resultsUserControl).OnStepButtonClick -= ResultsControl_OnStepButtonClick;
                this._resultsUserControl = null;
            }
            finally {
                this.SetBusyOverlay(false, false);
            }
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Creates Map Control
        /// </summary>
        /// ----------------------------------------------------------------------------------
        private void CreateMapControl() {
            this.SetBusyOverlay(true, false);
            try {
                this._mapUserControl = new ImportMapUserControl();
                this.pnlDataEntry.Controls.Add((System.Windows.Forms.Control)this._mapUserControl);
                ((System.Windows.Forms.Control)this._mapUserControl).Dock = System.Windows.Forms.DockStyle.Fill;
                ((ImportMapUserControl)this._mapUserControl).OnStepButtonClick += MapControl_OnStepButtonClick;
            }
            finally {
                this.SetBusyOverlay(false, false);
            }
        }

        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Destroys Map Control
        /// </summary>
        /// ----------------------------------------------------------------------------------
        private void DestroyMapControl() {
            // Repeat calls are tolerated: with no map control in place there is nothing to remove
            // or unhook.
            if (this._mapUserControl == null) {
                return;
            }

            this.SetBusyOverlay(true, false);
            try {
                this.pnlDataEntry.Controls.Remove((System.Windows.Forms.Control)this._mapUserControl);
                ((ImportMapUserControl)this._mapUserControl).OnStepButtonClick -= MapControl_OnStepButtonClick;
                this._mapUserControl = null;
            }
            finally {
                this.SetBusyOverlay(false, false);
            }
        }
    }
}
