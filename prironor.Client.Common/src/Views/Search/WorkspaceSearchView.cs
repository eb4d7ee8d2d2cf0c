/*
 * Hosts a search dialog whose basic and advanced modes are run by a WorkspaceSearchViewService.
 * That service is built from the view data, the advanced-criteria control and the button bar. The
 * form subscribes to the service's events before calling its Initialize, so any event raised
 * during setup already reaches the title, help and toggle handlers. The toggle link's text also
 * serves as state: a click reads it to decide which search type to request. The link text changes
 * only when the service raises OnSearchTypeChanged. A bare Escape press or the button bar's Close
 * both close the dialog.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.Services;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Search
{
    [Export("WorkspaceSearchView", typeof (Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class WorkspaceSearchView : ViewBase
    {
        #region Private Members

        private IWorkspaceSearchViewService _searchViewSvc;

        /// <summary>
        /// SearchType_Click compares the link text against these two values, so the link must only
        /// ever show one of them.
        /// </summary>
        private const string BasicSearchTypeText = "Back to Basic Search";
        private const string AdvancedSearchTypeText = "Advanced Search";

        #endregion

        #region Constructors

        public WorkspaceSearchView()
        {
            InitializeComponent();

            ControlModService.SetResizableDialogView(this);

            pnlSearchType.PanelElement.PanelBorder.Opacity = 0;

            AcceptButton = ucButtonBar.btnSearch;
        }

        #endregion

        #region Private Methods

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto parm)
        {
            var viewData = parm as ViewDataOpenSearchDto;

            if (viewData == null)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // Each -= before its += keeps a handler from being attached more than once.
            _searchViewSvc = new WorkspaceSearchViewService(viewData, ucAdvancedSearch, ucButtonBar);

            #region Subscribe to Service Events

            _searchViewSvc.OnSearchTypeChanged -= SearchViewSvc_OnSearchTypeChanged;
            _searchViewSvc.OnSearchTypeChanged += SearchViewSvc_OnSearchTypeChanged;

            _searchViewSvc.OnQueryNameChanged -= SearchViewSvc_OnQueryNameChanged;
            _searchViewSvc.OnQueryNameChanged += SearchViewSvc_OnQueryNameChanged;

            _searchViewSvc.OnAdvancedSearchEditModeChanged -= SearchViewSvc_OnAdvancedSearchEditModeChanged;
            _searchViewSvc.OnAdvancedSearchEditModeChanged += SearchViewSvc_OnAdvancedSearchEditModeChanged;

            #endregion

            var result = _searchViewSvc.Initialize(this);
            if (result.IsError)
                return result;

            // Close is wired only after the service initialized without error.
            ucButtonBar.OnCloseClicked -= UcButtonBar_OnCloseClicked;
            ucButtonBar.OnCloseClicked += UcButtonBar_OnCloseClicked;
            
            SetWindowTitle(string.Empty);
            SetupSearchTypeToggle();

            LogOpenCloseEvent(EventLogArea.OpenSearchWindow, Text);

            return new Ok();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape closes the view only with no modifier held. It sets Cancel, asks the view
            // service to close this view by Name, and returns true to mark the key as handled. Any
            // other key goes to the base handling.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                ViewSvc.CloseView(Name);
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// For example, null or empty gives "Search", and "Open items" gives "Search: Open items".
        /// </summary>
        private void SetWindowTitle(string queryName)
        {
            if (string.IsNullOrEmpty(queryName))
            {
                Text = "Search";
                return;
            }

            Text = $"Search: {queryName}";
        }

        private void SetupSearchTypeToggle()
        {
            lblSearchType.Click -= SearchType_Click;
            lblSearchType.Click += SearchType_Click;
        }

        #endregion

        #region Event Handlers

        #region Service Events

        private void SearchViewSvc_OnAdvancedSearchEditModeChanged(object sender, ListMaintEditModeChangedEventArgs e)
        {
            // The button bar is disabled while the advanced criteria are being edited, and enabled
            // again when editing ends.
            ucButtonBar.Enabled = !e.IsEditMode;
        }

        private void SearchViewSvc_OnSearchTypeChanged(object sender, QuerySearchTypeEnum newSearchType)
        {
            // The link always offers the other mode: Basic shows "Advanced Search" and Advanced
            // shows "Back to Basic Search". Any other value leaves the help name and text
            // unchanged.
            switch (newSearchType)
            {
                case QuerySearchTypeEnum.Basic:
                {
                    SetHelpControlName("WorkspaceSearchView_Basic");

                    lblSearchType.Text = AdvancedSearchTypeText;
                    break;
                }
                case QuerySearchTypeEnum.Advanced:
                {
                    SetHelpControlName("WorkspaceSearchView_Advanced");

                    lblSearchType.Text = BasicSearchTypeText;
                    break;
                }
            }
        }

        private void SearchViewSvc_OnQueryNameChanged(object sender, string queryName)
        {
            SetWindowTitle(queryName);
        }

        #endregion

        #region User Controls Events

        private void UcButtonBar_OnCloseClicked(object sender, EventArgs e)
        {
            Close();
        }

        private void SearchType_Click(object sender, EventArgs e)
        {
            // Only the exact "Advanced Search" text requests Advanced. Any other text requests
            // Basic.
            if (lblSearchType.Text == AdvancedSearchTypeText)
                _searchViewSvc.SetSearchType(QuerySearchTypeEnum.Advanced);
            else
                _searchViewSvc.SetSearchType(QuerySearchTypeEnum.Basic);
        }

        #endregion

        #endregion
    }
}
