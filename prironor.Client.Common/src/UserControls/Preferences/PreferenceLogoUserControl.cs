/*
 * Shows a logo preference as a picture with browse and delete buttons, backed by a
 * PreferenceLogoViewModel. That view model is built from the PreferenceDto argument plus directory
 * and blob services resolved through MEF. The picture box's Image is bound to BlobData of the view
 * model's LogoBlobDto, so the picture shows whatever that blob holds. InitializeStart must run
 * before InitializeDataBindings, because the binding reads SourceVm. Save validates the child
 * controls first; cancel goes straight to the view model.
 */
using System;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Resources;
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
    public partial class PreferenceLogoUserControl : MtUserControlBase {
        PreferenceLogoViewModel SourceVm { get; set; }
        private PreferenceDto _currentPrefSettings;

        public PreferenceLogoUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args) {
            // Anything other than a PreferenceDto as the first argument returns an
            // invalid-argument error, with no view model created.
            if (!CheckArgs(args, typeof(PreferenceDto))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            _currentPrefSettings = (PreferenceDto)args[0];

            IDirectoryService dirService = MefService.GetExportedValue<IDirectoryService>();
            IBlobService blobService = MefService.GetExportedValue<IBlobService>();
            SourceVm = new PreferenceLogoViewModel(VmSvcPkg, _currentPrefSettings, dirService, blobService);

            // On error, the result is returned before the security lock and SetupButtons, so no
            // click handlers are attached.
            IResult result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            // Without rights both picking and deleting are blocked, and clicking the picture box
            // does not call BrowseForImage.
            if (!_currentPrefSettings.IsSecurityCheckPassed) {
                btnBrowse.Enabled = false;
                btnDelete.Enabled = false;
            }

            SetupButtons();

            return new Ok();
        }

        protected override IResult InitializeDataBindings() {
            BindingService.Remove(pbLogoBox);

            // Image follows LogoBlobDto.BlobData. OnPropertyChanged sends changes made through the
            // control back to the blob.
            BindingService.Set(pbLogoBox, "Image", SourceVm.LogoBlobDto, () => SourceVm.LogoBlobDto.BlobData,
                DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        public override bool SaveChanges() {
            if (!ValidateChildren()) return false;

            return SourceVm.SaveChanges();
        }

        public override void CancelChanges() {
            SourceVm.CancelChanges();
        }

        /// <summary>
        /// The debug view shows the preference record, not the logo blob.
        /// </summary>
        protected override IDto GetDebugPropertyDto() { return SourceVm.UserPreference; }


        #region Setup

        private void SetupButtons() {
            btnBrowse.Image = Images.ButtonFolderBrowse24;
            btnBrowse.ToolTipText = "Choose File";
            // Both the browse button and, when allowed, the picture box route to the same
            // BrowseForImage handler.
            btnBrowse.ClickSecure += BrowseForImage;

            if (_currentPrefSettings.IsSecurityCheckPassed) pbLogoBox.Click += BrowseForImage;

            btnDelete.Image = Images.ButtonDelete24;
            btnDelete.ToolTipText = "Delete";
            // Delete goes straight to the view model with no confirmation in this control.
            btnDelete.ClickSecure += (b, e) => SourceVm.DeleteLogoImage();
        }

        #endregion


        #region 

        /// <summary>
        /// Shared by the button's ClickSecure and the picture box's Click; sender and e are not
        /// used.
        /// </summary>
        private void BrowseForImage(object sender, EventArgs e) {
            pbLogoBox.Focus();    // don't know why but if preference page was newly displayed and browse for Logo image, the focus is not there yet, so do it manually

            SourceVm.BrowseForLogoImage();
        }

        #endregion
    }
}
