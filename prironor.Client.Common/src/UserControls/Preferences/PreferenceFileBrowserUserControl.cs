/*
 * Shows one preference as a file-name text box with a browse button, backed by a
 * PreferenceFileBrowserViewModel. The view model is built in InitializeStart from the
 * PreferenceDto passed in and a directory service resolved through MEF. InitializeStart must
 * therefore run before InitializeDataBindings, which reads SourceVm.UserPreference. Save, cancel
 * and browse are all delegated to the view model; save first checks that the child controls
 * validate.
 */
using System;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Mef;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.UserControls.Preferences {
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceFileBrowserUserControl : MtUserControlBase {
        PreferenceFileBrowserViewModel SourceVm { get; set; }
        private PreferenceDto _currentPrefSettings;

        public PreferenceFileBrowserUserControl() {
            InitializeComponent();

            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args) {
            // The first argument must be a PreferenceDto. Otherwise an invalid-argument error is
            // returned before any view model exists, so nothing below runs.
            if (!CheckArgs(args, typeof(PreferenceDto))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            _currentPrefSettings = (PreferenceDto)args[0];

            IDirectoryService dirService = MefService.GetExportedValue<IDirectoryService>();
            SourceVm = new PreferenceFileBrowserViewModel(VmSvcPkg, _currentPrefSettings, dirService);

            // An error from the view model is returned as is, which skips the security lock and
            // the button wiring.
            IResult result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            // A failed security check disables both the text box and the browse button.
            if (!_currentPrefSettings.IsSecurityCheckPassed) {
                tbFileName.Enabled = false;
                btnBrowse.Enabled = false;
            }

            SetupButtons();

            return new Ok();
        }

        protected override IResult InitializeDataBindings() {
            // Whatever BindingService holds for tbFileName is cleared before Text is bound to
            // PreferenceValue. OnPropertyChanged pushes each edit to the preference as it is
            // typed.
            BindingService.Remove(tbFileName);

            BindingService.Set(tbFileName, "Text", SourceVm.UserPreference, () => SourceVm.UserPreference.PreferenceValue,
                DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        public override bool SaveChanges() {
            // If a child control fails validation, the view model is not asked to save and false
            // is returned.
            if (!ValidateChildren()) return false;

            return SourceVm.SaveChanges();
        }

        public override void CancelChanges() {
            SourceVm.CancelChanges();
        }

        protected override IDto GetDebugPropertyDto() { return SourceVm.UserPreference; }

        #region Setup

        private void SetupButtons() {
            btnBrowse.Image = Resources.Images.ButtonFolderBrowse24;
            btnBrowse.ToolTipText = "Choose Folder";
            // Unsubscribing first keeps a single handler attached even if SetupButtons runs again,
            // so one click browses once.
            btnBrowse.ClickSecure -= BtnBrowse_ClickSecure;
            btnBrowse.ClickSecure += BtnBrowse_ClickSecure;
        }

        #endregion



        private void BtnBrowse_ClickSecure(object sender, EventArgs e) {
            // The view model performs the browse; focus then returns to the text box.
            SourceVm.BrowseForFile();
            tbFileName.Focus();
        }
    }
}
