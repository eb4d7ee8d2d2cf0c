/*
 * Shows the import settings from an earlier step read-only and runs the import with a progress
 * bar. InitializeStart checks that the first argument is an ImportGeneralSettingsDto, picks an
 * import factory for its import type, builds the view model and wires the buttons.
 * InitializeDataBindings then links the text boxes, progress bar and Import button one way to that
 * view model, so it relies on SourceVm already being set. Back raises OnStepButtonClick with the
 * settings, while Import starts the view model's import.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Import;
using prironor.Client.Common.Views.Import;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Import
{
    [Export]
    public partial class ImportResultsUserControl : MtUserControlBase
    {
        #region Declarations

        #region Other

        /// <summary>
        /// Resolved through MEF on the first GetImportFactory call and reused on later calls.
        /// </summary>
        private IImportFactoryService _factorySvc;
        /// <summary>
        /// Raised only by the Back button.
        /// </summary>
        public event EventHandler<ImportStepEventArgs> OnStepButtonClick;

        #endregion Other

        #endregion Declarations

        #region Constructor

        public ImportResultsUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion Constructor

        #region Properties

        #region View Models

        /// <summary>
        /// Stays null until InitializeStart builds it, so bindings and button handlers must not run
        /// before that.
        /// </summary>
        private ImportResultsViewModel SourceVm { get; set; }

        #endregion View Models

        #endregion Properties

        #region Public Methods

        #endregion Public Methods

        #region Protected Methods

        protected override IResult InitializeStart(object[] args)
        {
            // When the arguments fail the check, an error result is returned and no view model is
            // built.
            if (!CheckArgs(args, typeof(ImportGeneralSettingsDto))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            //Get the settings and import factory
            var settings = (ImportGeneralSettingsDto)args[0];
            var factory = GetImportFactory(settings);

            //Initialize view model
            SourceVm = new ImportResultsViewModel(VmSvcPkg, settings, factory);
            // The progress bar and buttons are still set up when this result reports a failure;
            // the caller receives it after those steps.
            var result = SourceVm.Initialize(this);

            //Setup progress bar
            ImportProgressBar.Maximum = 100;

            //Setup buttons
            SetupButtons();

            // Maximum is reset from the designer's 110 to 100, so a ProgressBarValue of 50 fills
            // half the bar.
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            //Import settings
            BindingService.SetOneWay(tbDataType, nameof(tbDataType.Text), SourceVm.GeneralSettings.ImportType, () => SourceVm.GeneralSettings.ImportType.DisplayValueProperty);
            BindingService.SetOneWay(tbDelimiter, nameof(tbDelimiter.Text), SourceVm.GeneralSettings, () => SourceVm.GeneralSettings.DelimiterName);
            BindingService.SetOneWay(tbFileName, nameof(tbFileName.Text), SourceVm.GeneralSettings, () => SourceVm.GeneralSettings.ImportFileName);
            BindingService.SetOneWay(tbMapFileName, nameof(tbMapFileName.Text), SourceVm.GeneralSettings, () => SourceVm.GeneralSettings.MapFileName);
            BindingService.SetOneWay(tbRecordCount, nameof(tbRecordCount.Text), SourceVm.GeneralSettings, () => SourceVm.GeneralSettings.ImportDataRowCount);
            BindingService.SetOneWay(tbStartRow, nameof(tbStartRow.Text), SourceVm.GeneralSettings, () => SourceVm.GeneralSettings.StartingImportRow);

            //Progress bar
            BindingService.SetOneWay(ImportProgressBar, nameof(ImportProgressBar.Value1), SourceVm, () => SourceVm.ProgressBarValue);
            // Visibility and caption follow the view model, so nothing here shows or hides the bar
            // directly.
            BindingService.SetOneWay(ImportProgressBar, nameof(ImportProgressBar.Visible), SourceVm, () => SourceVm.ProgressBarIsVisible);
            BindingService.SetOneWay(ImportProgressBar, nameof(ImportProgressBar.Text), SourceVm, () => SourceVm.ProgressBarText);

            //Import button
            BindingService.SetOneWay(btnImport, nameof(btnImport.Enabled), SourceVm, () => SourceVm.IsImportEnabled);

            return new Ok();
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Each call adds another handler to each button instead of replacing the old one.
        /// </summary>
        private void SetupButtons()
        {
            // Passes the current settings back together with the flag true.
            btnBack.ClickSecure += (b, e) => OnStepButtonClick?.Invoke(this, new ImportStepEventArgs(SourceVm.GeneralSettings, true));
            // The click starts the import and returns at once; progress reaches the screen only
            // through the bound view model properties.
            btnImport.ClickSecure += (b, e) => SourceVm.BeginImportAsync();
        }

        private IImportFactory GetImportFactory(ImportGeneralSettingsDto settings)
        {
            if (_factorySvc == null) _factorySvc = MefService.GetExportedValue<IImportFactoryService>();

            // Turns the stored data value into an ImportTypeEnum by id, and the factory service
            // then returns the factory for that type.
            var importType = EnumHelper.GetEnumById<ImportTypeEnum>(settings.ImportType.DataValueProperty);

            return _factorySvc.GetImportFactory(importType);
        }

        #endregion Private Methods

        #region Events

        #endregion Events
    }
}
