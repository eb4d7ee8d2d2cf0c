/*
 * Edits one folder-path preference: the text box is bound to the preference's PreferenceValue, and
 * the browse button hands folder selection to the view model, which also saves and cancels.
 * InitializeStart must run first, because it checks the PreferenceDto argument, builds SourceVm
 * with a directory service taken from MEF, and applies the security lock. InitializeDataBindings,
 * SaveChanges, CancelChanges and the browse handler all dereference SourceVm afterwards.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Preferences
{
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceFolderBrowserUserControl : MtUserControlBase
    {
        /// <summary>
        /// Assigned only in InitializeStart, so it stays null until that call gets past the
        /// argument check.
        /// </summary>
        private PreferenceFolderBrowserViewModel SourceVm { get; set; }

        public PreferenceFolderBrowserUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private PreferenceDto _currentPrefSettings;

        /// <summary>
        /// The first item of args must be a PreferenceDto; otherwise an invalid-argument error is
        /// returned before any field is set.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (CheckArgs(args, typeof(PreferenceDto)) == false)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _currentPrefSettings = (PreferenceDto)args[0];

            var dirSvc = MefService.GetExportedValue<IDirectoryService>();

            SourceVm = new PreferenceFolderBrowserViewModel(VmSvcPkg, _currentPrefSettings, dirSvc);

            // A failed view-model initialization is handed back unchanged, so the lock below and
            // the browse handler are never set up.
            var initResult = SourceVm.Initialize(this);
            if (initResult.IsError) return initResult;
            
            // Without permission both the text box and the browse button are locked.
            if (_currentPrefSettings.IsSecurityCheckPassed == false)
            {
                tbFolderName.Enabled = false;
                btnBrowse.Enabled = false;
            }
            
            SetupButtons();
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // Removing first stops a repeated initialization from stacking a second binding. With
            // OnPropertyChanged, each edit is written to PreferenceValue as it happens. The
            // designer caps the box at 100 characters.
            BindingService.Remove(tbFolderName);
            BindingService.Set(tbFolderName, "Text", SourceVm.UserPreference, () => SourceVm.UserPreference.PreferenceValue,
                DataSourceUpdateMode.OnPropertyChanged, true);
            
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Validation runs first, so the view model is never asked to save while a child
            // control reports an invalid value.
            if (ValidateChildren() == false) return false;
            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        protected override IDto GetDebugPropertyDto()
        {
            return SourceVm.UserPreference;
        }

        private void SetupButtons()
        {
            btnBrowse.Image = Images.ButtonFolderBrowse24;
            btnBrowse.ToolTipText = "Choose Folder";

            // Detaching before attaching leaves exactly one handler if SetupButtons runs again, so
            // one click calls BrowseForFolder once.
            btnBrowse.ClickSecure -= BtnBrowse_ClickSecure;
            btnBrowse.ClickSecure += BtnBrowse_ClickSecure;
        }

        private void BtnBrowse_ClickSecure(object sender, System.EventArgs e)
        {
            SourceVm.BrowseForFolder();
            tbFolderName.Focus();
        }
    }

}
