using System;
using System.Threading.Tasks;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Import
{
    /// <summary>
    /// Last step of the import wizard: shows the settings and runs the import with the factory of
    /// the chosen import type, off the UI thread, reporting its progress in the progress bar.
    /// </summary>
    public class ImportResultsViewModel : MtViewModelBase
    {
        #region declarations

        private readonly ImportGeneralSettingsDto _generalSettings;
        private readonly IImportFactory _importFactory;

        private int _progressBarValue;
        private bool _progressBarIsVisible;
        private string _progressBarText;
        private bool _isImportEnabled;

        #endregion

        #region constructor

        public ImportResultsViewModel(VmServicePkg svcPkg, ImportGeneralSettingsDto importSettings, IImportFactory importFactory)
            : base(svcPkg)
        {
            _generalSettings = importSettings;
            _importFactory = importFactory;
        }

        #endregion

        #region bindable properties

        public ImportGeneralSettingsDto GeneralSettings => _generalSettings;

        /// <summary>
        /// Percent done, 0 to 100.
        /// </summary>
        public int ProgressBarValue
        {
            get => _progressBarValue;
            set => SetValue(ref _progressBarValue, value);
        }

        public bool ProgressBarIsVisible
        {
            get => _progressBarIsVisible;
            set => SetValue(ref _progressBarIsVisible, value);
        }

        public string ProgressBarText
        {
            get => _progressBarText;
            set => SetValue(ref _progressBarText, value);
        }

        /// <summary>
        /// Off while an import runs, so it cannot be started twice.
        /// </summary>
        public bool IsImportEnabled
        {
            get => _isImportEnabled;
            set => SetValue(ref _isImportEnabled, value);
        }

        #endregion

        #region overrides

        protected override IResult OnInitialize(object[] args)
        {
            ProgressBarValue = 0;
            ProgressBarText = string.Empty;
            ProgressBarIsVisible = false;
            IsImportEnabled = _importFactory != null;
            return new Ok();
        }

        #endregion

        #region methods

        /// <summary>
        /// Prepares the factory and imports from the starting row. An error while preparing is
        /// shown and nothing is imported; the import itself writes and offers its log.
        /// </summary>
        public async Task BeginImportAsync()
        {
            if (!IsImportEnabled)
            {
                return;
            }

            IsImportEnabled = false;
            ProgressBarValue = 0;
            ProgressBarIsVisible = true;
            try
            {
                var result = await _importFactory.InitializeAsync(_generalSettings, UpdateProgress);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    ProgressBarIsVisible = false;
                    return;
                }

                // Rows are numbered from 1.
                var isCompleted = await _importFactory.ImportAsync(Math.Max(1, _generalSettings.StartingImportRow));
                ProgressBarValue = 100;
                ProgressBarText = isCompleted ? "Import complete" : "Import stopped";
            }
            catch (Exception ex)
            {
                ProgressBarIsVisible = false;
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                IsImportEnabled = true;
            }
        }

        #endregion

        #region privates

        /// <summary>
        /// Called by the factory from its worker thread; the bound bar is updated on the UI
        /// thread.
        /// </summary>
        private void UpdateProgress(int value, string text)
        {
            void Update()
            {
                ProgressBarValue = Math.Max(0, Math.Min(100, value));
                ProgressBarText = text;
            }

            if (ParentControl != null)
            {
                ParentControl.ChangeUiThread(Update);
            }
            else
            {
                Update();
            }
        }

        #endregion
    }
}
