/*
 * Runs a report's settings dialog with two pages: search criteria managed by a
 * WorkspaceSearchViewService, and an optional report-specific settings control looked up through
 * MEF by export key. InitializeForm checks permission, builds the search service, then the
 * settings control; with no control the settings page is removed, otherwise the control's
 * SaveChanges is handed to the search service as its pre-search function. Closing asks the
 * settings view model to check unsaved changes first, and a ReportSettingsActivateMessage switches
 * to the settings page when it exists.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.Services;
using prironor.Client.Common.UserControls.AdvCriteria;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using ViewBase = prironor.Shared.Base.ViewBase;

namespace prironor.Client.Reports.Views
{
    [Export("ReportSearchView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ReportSearchView : ViewBase
    {
        #region Constants

        /// <summary>
        /// The link label shows the type the user can switch to, not the current one; the click
        /// handler compares the label against these texts to choose the next type, so they must
        /// stay distinct.
        /// </summary>
        private const string BasicSearchTypeText = "Back to Basic Search";
        private const string AdvancedSearchTypeText = "Advanced Search";

        #endregion Constants

        #region Private Data Members

        /// <summary>
        /// Null when the report has no settings; HasSettings tests exactly this field, and every
        /// settings-related step is guarded by it.
        /// </summary>
        private IReportSettingsUserControl _ucSettings;
        /// <summary>
        /// Created in CreateSearchControls; the link click handler and the settings branch of
        /// InitializeForm both call it, so it must exist before either runs.
        /// </summary>
        private IWorkspaceSearchViewService _searchViewSvc;

        #endregion Private Data Members

        #region Constructor(s)

        /// <summary>
        /// constructor
        /// </summary>
        public ReportSearchView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);

            pnlSearchType.PanelElement.PanelBorder.Opacity = 0.0;
            AcceptButton = ucButtonBar.btnSearch;
            ucButtonBar.OnCloseClicked += UcButtonBar_OnCloseClicked;

            ucButtonBar.btnSearch.Text = "Run Now";

            // Registered in the constructor, so a message arriving before InitializeForm finds no
            // settings control and is ignored.
            Messenger.Default.Register<ReportSettingsActivateMessage>(this, ProcessReportSettingsActivateMessage);
        }

        #endregion Constructor(s)

        #region Private properties

        private ViewDataReportSettingsDto ViewData { get; set; }

        #endregion Private properties

        #region Initialization Function(s)

        /// <summary>
        /// initialization
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        /// <param name="viewDataParm"></param>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            if (!SecuritySvc.CheckAllowed(SecurityKey.Report, true))
            {
                return new SecurityFail(null);
            }

            var viewData = viewDataParm as ViewDataReportSettingsDto;
            if (viewData == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            
            ViewData = viewData;

            var result = CreateSearchControls(ViewData);
            if (result.IsError)
            {
                return result;
            }

            result = CreateSettingsControl();
            if (result.IsError)
            {
                return result;
            }

            // Must follow CreateSettingsControl, since HasSettings reads the field that method
            // sets.
            if (HasSettings())
            {
                MainStripView.SelectedPage = pgSettings;
                _searchViewSvc.SetPreSearchFunc(_ucSettings.SaveChanges);
            }
            else
            {
                MainStripView.Pages.Remove(pgSettings);
            }
            // Whichever branch ran, the dialog opens on the search page; the settings page is
            // reached by selecting it or through ReportSettingsActivateMessage.
            MainStripView.SelectedPage = pgSearch;

            this.Text = "Settings: " + ViewData.ReportData.ReportName;

            LogOpenCloseEvent(EventLogArea.Report, Text);

            return new Ok();
        }

        #endregion Initialization Function(s)

        #region Private functions

        private IResult CreateSettingsControl()
        {
            string settingsKey = ExportKeys.GetExportKeyValue(ViewData.ReportData.SettingsExportKey);
            // When the export key resolves to "Fake_NoSettings" the report has no settings:
            // _ucSettings is cleared, HasSettings returns false and InitializeForm removes the
            // settings page.
            if (settingsKey == "Fake_NoSettings")
            {
                _ucSettings = null;
                return new Ok();
            }

            try
            {
                // A missing or failing export throws here and is returned as an AppError naming
                // the requested key instead of escaping InitializeForm.
                _ucSettings = MefService.GetExportedValue<IReportSettingsUserControl>(settingsKey);
            }
            catch (Exception e)
            {
                return new AppError("Unknown settings object (" + settingsKey + ") requested.", e);
            }
            // Only a settings object that is also a Control is placed on the page, docked to fill
            // it; Initialize below still runs for one that is not.
            var uc = (_ucSettings as Control);
            if (uc != null)
            {
                pgSettings.Controls.Add(uc);
                uc.Location = new System.Drawing.Point(0, 0);
                uc.Dock = DockStyle.Fill;
            }

            var result = _ucSettings.Initialize(ViewData.ReportData);
            if (result.IsError)
            {
                return result;
            }

            return new Ok();
        }

        private IResult CreateSearchControls(ViewDataOpenSearchDto viewData)
        {
            // The service is given the advanced-search control and the button bar; Initialize then
            // builds the search UI on pgSearch.
            _searchViewSvc = new WorkspaceSearchViewService(viewData, ucAdvancedSearch, ucButtonBar);

            _searchViewSvc.OnSearchTypeChanged += SearchViewSvc_OnSearchTypeChanged;
            _searchViewSvc.OnAdvancedSearchEditModeChanged += SearchViewSvc_OnAdvancedSearchEditModeChanged;
            
            var result = _searchViewSvc.Initialize(pgSearch);
            if (result.IsError)
            {
                return result;
            }

            SetupSearchTypeToggle();

            return new Ok();
        }
        
        private void SearchViewSvc_OnAdvancedSearchEditModeChanged(object sender, ListMaintEditModeChangedEventArgs e)
        {
            // While advanced criteria are in edit mode the whole button bar, Run Now included, is
            // disabled.
            ucButtonBar.Enabled = !e.IsEditMode;
        }

        private void SearchViewSvc_OnSearchTypeChanged(object sender, QuerySearchTypeEnum newSearchType)
        {
            // Example: switching to Advanced sets the label to "Back to Basic Search"; clicking it
            // then sets Basic, which restores "Advanced Search". Any other value leaves the label
            // unchanged.
            switch (newSearchType)
            {
                case QuerySearchTypeEnum.Basic:
                    lblSearchType.Text = AdvancedSearchTypeText;
                    break;

                case QuerySearchTypeEnum.Advanced:
                    lblSearchType.Text = BasicSearchTypeText;
                    break;
            }
        }

        private void SetupSearchTypeToggle()
        {
            lblSearchType.Click += (e, p) =>
            {
                // The label text is the only record here of the current type, so this depends on
                // OnSearchTypeChanged updating it after every switch.
                if (lblSearchType.Text == AdvancedSearchTypeText)
                {
                    _searchViewSvc.SetSearchType(QuerySearchTypeEnum.Advanced);
                }
                else
                {
                    _searchViewSvc.SetSearchType(QuerySearchTypeEnum.Basic);
                }
            };
        }

        private void UcButtonBar_OnCloseClicked(object sender, EventArgs e)
        {
            bool ok = true;

            if (HasSettings())
            {
                // A false result from CheckSaveChanges keeps the dialog open; with no settings
                // control the dialog closes at once.
                ok = _ucSettings.GetSourceVm().CheckSaveChanges();
            }

            if (ok)
            {
                Close();
            }
        }

        private void ProcessReportSettingsActivateMessage(ReportSettingsActivateMessage msg)
        {
            // Reports without settings had their settings page removed, so there is nothing to
            // select.
            if (!HasSettings())
            {
                return;
            }

            MainStripView.SelectedPage = pgSettings;
        }

        private bool HasSettings()
        {
            return _ucSettings != null;
        }

        #endregion Private functions
    }
}
