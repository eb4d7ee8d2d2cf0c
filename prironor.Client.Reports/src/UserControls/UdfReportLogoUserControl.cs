using System;
using System.Windows.Forms;
using prironor.Client.Reports.ViewModels;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Reports.UserControls
{
    public partial class UdfReportLogoUserControl : MtUserControlBase
    {
        private ViewDataUdfLogoDto _viewData;
        private SaveCloseUserControl _buttonBar;

        public UdfReportLogoUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private UdfReportLogoViewModel SourceVm { get; set; }

        /// <summary>
        /// Needs the logo view data and the dialog's button bar, in that order; the view model also
        /// takes the directory and blob services resolved through MEF.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(ViewDataUdfLogoDto), typeof(SaveCloseUserControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = (ViewDataUdfLogoDto)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            var directorySvc = MefService.GetExportedValue<IDirectoryService>();
            var blobSvc = MefService.GetExportedValue<IBlobService>();
            SourceVm = new UdfReportLogoViewModel(VmSvcPkg, _viewData, directorySvc, blobSvc);

            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            SetupButtons();

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // The picture shows the working blob's bytes, so a browse or delete in the view model
            // shows at once.
            BindingService.Remove(pbLogoBox);
            BindingService.Set(pbLogoBox, "Image", SourceVm.WorkingLogoBlobDto, () => SourceVm.WorkingLogoBlobDto.BlobData,
                DataSourceUpdateMode.OnPropertyChanged, true);
            // Save is offered once the logo is browsed or deleted.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.WorkingLogoBlobDto, () => SourceVm.WorkingLogoBlobDto.IsDirty);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!ValidateChildren())
            {
                return false;
            }

            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        private void SetupButtons()
        {
            btnBrowse.Image = Images.ButtonFolderBrowse24;
            btnBrowse.ToolTipText = "Choose File";
            btnBrowse.ClickSecure += BrowseForImage;

            // Clicking the picture is a second way to browse.
            pbLogoBox.Click += BrowseForImage;

            btnDelete.Image = Images.ButtonDelete24;
            btnDelete.ToolTipText = "Delete";
            btnDelete.ClickSecure += (b, e) => SourceVm.DeleteLogoImage();
        }

        private void BrowseForImage(object sender, EventArgs e)
        {
            pbLogoBox.Focus();

            SourceVm.BrowseForLogoImage();
        }
    }
}
