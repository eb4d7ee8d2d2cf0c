/*
 * Hosts an image editor for one photo and routes loading and saving through a view model.
 * InitializeStart hides unwanted editor commands, then builds the view model and hands it
 * LoadImageFile, so the view model decides when a file opens while this control does the actual
 * loading. Editor events flow back the other way: each image change is reported to the view model,
 * which drives the Save button through a binding, and editor errors go to the exception service.
 * The flag _isLoadingImage is shared between LoadImageFile and the image-changed handler.
 */
using System.IO;
using prironor.Client.Common.ViewModels.Photo;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Shared.UserControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls;

namespace prironor.Client.Common.UserControls.Photo {
    public partial class PhotoEditorUserControl : MtUserControlBase {
        private SaveCloseSplitUserControl _uoSaveCloseButtons;
        private bool _isLoadingImage;

        public PhotoEditorUserControl() {
            InitializeComponent();
            SetTransparentBackground();

            // Removing the handler before adding it keeps a single subscription even if this code
            // runs twice.
            imageEditor.OperationError -= ImageEditor_OperationError;
            imageEditor.OperationError += ImageEditor_OperationError;

            imageEditor.CurrentImageChanged -= ImageEditor_CurrentImageChanged;
            imageEditor.CurrentImageChanged += ImageEditor_CurrentImageChanged;

        }

        private PhotoEditorViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args) {
            // Expects the Save/Close button control first and the launch view data second;
            // anything else returns an error before any state is set.
            if (!CheckArgs(args, typeof(SaveCloseSplitUserControl), typeof(ViewDataTDto<ViewDataPhotoMaintDto>))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            
            _uoSaveCloseButtons = (SaveCloseSplitUserControl)args[0];
            var vdLaunch = (ViewDataTDto<ViewDataPhotoMaintDto>)args[1];

            // Runs before the view model exists, so commands are already hidden if the view model
            // opens a file while initializing.
            SetupEditor();

            var blobService = MefService.GetExportedValue<IBlobService>();
            var directoryService = MefService.GetExportedValue<IDirectoryService>();

            // LoadImageFile is passed in as a callback, so the view model can open files in the
            // editor without holding a reference to it.
            SourceVm = new PhotoEditorViewModel(VmSvcPkg, vdLaunch, LoadImageFile, blobService, directoryService);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings() {
            BindingService.SetOneWay(tbActiveFile, "Text", SourceVm, () => SourceVm.CurrentFilePath);
            // The Save button is enabled only while the view model reports the image as modified.
            BindingService.Set(_uoSaveCloseButtons.SaveButton, "Enabled", SourceVm, () => SourceVm.IsImageModifed);

            return new Ok();
        }

        public bool SaveImage() {
            // The editor's current bitmap, with any edits applied, is what gets saved.
            return SourceVm.SaveImage(imageEditor.CurrentBitmap);
        }

        public bool SaveImageAs() {
            return SourceVm.SaveImageAs(imageEditor.CurrentBitmap);
        }

        public void OpenFile() {
            SourceVm.OpenFile();
        }

        private void SetupEditor() {
            // Commands are matched by their displayed tooltip or menu text, so an item whose text
            // differs from these literals stays visible.
            foreach (var item in imageEditor.ImageEditorElement.CommandsElement.TopCommandsStackElement.Children) {
                if (item is Telerik.WinControls.UI.RadButtonElement radButtonElement) {
                    var t = radButtonElement.ToolTipText;
                    if (t == "Open Image" || t == "Save Image") radButtonElement.Visibility = ElementVisibility.Collapsed;
                }
            }

            foreach (var item in imageEditor.ImageEditorElement.CommandsElement.CommandsStackElement.Children) {
                if (item is Telerik.WinControls.UI.RadMenuItem radMenuItem) {
                    var t = radMenuItem.Text;
                    if (t == "Round Corners" || t == "Draw Text" || t == "Draw Shape" || t == "Draw" || t == "Pan") radMenuItem.Visibility = ElementVisibility.Collapsed;
                }
            }

            imageEditor.ImageEditorElement.BackColor = CommonColors.FormBkgColor;
            imageEditor.ImageEditorElement.DialogFactory = new CustomImageEditorDialogFactory();
        }

        private void ImageEditor_OperationError(object sender, ErrorEventArgs e) {
            ExceptionSvc.HandleException(e.GetException());
        }

        /// <summary>
        /// Any edit to the current image marks it modified, while loading a file does not; the displayed size is refreshed.
        /// </summary>
        private void ImageEditor_CurrentImageChanged(object sender, Telerik.WinControls.UI.ImageChangedEventArgs e) {
            SourceVm.ImageModified(imageEditor.CurrentBitmap, !_isLoadingImage);
            SetImageSize();
        }

        /// <summary>
        /// The flag tells the image-changed handler that this change is a load, not an edit; the
        /// finally block clears it even if OpenImage throws, and in that case the size refresh
        /// below is skipped.
        /// </summary>
        private void LoadImageFile(string filePath) {
            _isLoadingImage = true;
            try {
                imageEditor.OpenImage(filePath);
            } finally {
                _isLoadingImage = false;
            }
            SetImageSize();
        }

        private void SetImageSize() {
            if (imageEditor.CurrentBitmap != null) {
                var w = imageEditor.CurrentBitmap.Width;
                var h = imageEditor.CurrentBitmap.Height;
                // A bitmap 800 wide and 600 high shows "800 x 600"; with no bitmap the box shows
                // "Not Set".
                tbImageSize.Text = $"{w} x {h}";
            } else {
                tbImageSize.Text = "Not Set";
            }
        }
    }
}
