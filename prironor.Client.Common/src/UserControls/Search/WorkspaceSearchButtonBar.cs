using System;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.Search
{
    /// <summary>
    /// Button bar at the foot of the search window: load, save and clear the query, search, and
    /// close. The buttons only raise events; the search window's service acts on them. The auto
    /// close check box keeps its state in the user's MiscAutoCloseSearch preference.
    /// </summary>
    public partial class WorkspaceSearchButtonBar : MtUserControlBase
    {
        private UserPreferenceDto _autoClosePreference;

        public WorkspaceSearchButtonBar()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        public event EventHandler OnLoadClicked;
        public event EventHandler OnSaveClicked;
        public event EventHandler OnClearClicked;
        public event EventHandler OnSearchClicked;
        public event EventHandler OnCloseClicked;

        /// <summary>
        /// Expects the basic search control factory and the optional pre-search check of the
        /// search service.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            if (args == null || args.Length < 1 || !(args[0] is IBasicSearchUserControlFactory))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            try
            {
                _autoClosePreference = VmSvcPkg.DataSvc.GetPreference(Preference.MiscAutoCloseSearch);
                cbxAutoClose.IsChecked = _autoClosePreference?.BoolValueDisplay ?? false;
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            SetupButtons();
            return new Ok();
        }

        private void SetupButtons()
        {
            btnLoad.ClickSecure -= BtnLoad_ClickSecure;
            btnLoad.ClickSecure += BtnLoad_ClickSecure;
            btnSave.ClickSecure -= BtnSave_ClickSecure;
            btnSave.ClickSecure += BtnSave_ClickSecure;
            btnClear.ClickSecure -= BtnClear_ClickSecure;
            btnClear.ClickSecure += BtnClear_ClickSecure;
            btnSearch.ClickSecure -= BtnSearch_ClickSecure;
            btnSearch.ClickSecure += BtnSearch_ClickSecure;
            btnClose.ClickSecure -= BtnClose_ClickSecure;
            btnClose.ClickSecure += BtnClose_ClickSecure;
            cbxAutoClose.IsCheckedChanged -= CbxAutoClose_IsCheckedChanged;
            cbxAutoClose.IsCheckedChanged += CbxAutoClose_IsCheckedChanged;
        }

        private void BtnLoad_ClickSecure(object sender, EventArgs e) => OnLoadClicked?.Invoke(this, EventArgs.Empty);

        private void BtnSave_ClickSecure(object sender, EventArgs e) => OnSaveClicked?.Invoke(this, EventArgs.Empty);

        private void BtnClear_ClickSecure(object sender, EventArgs e) => OnClearClicked?.Invoke(this, EventArgs.Empty);

        private void BtnSearch_ClickSecure(object sender, EventArgs e) => OnSearchClicked?.Invoke(this, EventArgs.Empty);

        private void BtnClose_ClickSecure(object sender, EventArgs e) => OnCloseClicked?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// The choice is saved at once, so the next search window starts with it.
        /// </summary>
        private void CbxAutoClose_IsCheckedChanged(object sender, EventArgs e)
        {
            if (_autoClosePreference == null || _autoClosePreference.BoolValueDisplay == cbxAutoClose.IsChecked)
            {
                return;
            }

            _autoClosePreference.BoolValueDisplay = cbxAutoClose.IsChecked;
            var result = VmSvcPkg.DataSvc.SetPreference(_autoClosePreference);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
        }
    }
}
