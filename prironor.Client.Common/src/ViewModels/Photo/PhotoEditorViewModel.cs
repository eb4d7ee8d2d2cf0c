/*
 * Backs an image editor for one photo record whose picture is stored either as blob bytes in the
 * record or as a file at a known path. OnInitialize calls LoadImage, which writes or copies the
 * picture to a temp file and passes that path to the load action the view supplies, so the editor
 * never opens the source itself. OpenFile swaps in a user-chosen file in the same way. SaveImage
 * writes the edited image back to the record as bytes, and also to the known path when storage is
 * not the database. The file type remembered by load and open decides the encoding used on save,
 * and IsImageModifed tracks unsaved edits across these calls.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Mvvm.Messenging;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using prironor.Enum;


namespace prironor.Client.Common.ViewModels.Photo
{
    public class PhotoEditorViewModel : MtViewModelBase
    {
        private bool _isImageModified;
        /// <summary>
        /// Extension without the dot, taken from the loaded or opened image, and used by SaveImage
        /// to pick the encoding: opening photo.png and then saving stores PNG bytes with FileType
        /// "png".
        /// </summary>
        private string _currentFileType;
        /// <summary>
        /// Holds a real path, the marker "(Database)" when the picture came from blob data, or
        /// empty when there is no picture.
        /// </summary>
        private string _currentFilePath = string.Empty;
        private readonly ViewDataTDto<ViewDataPhotoMaintDto> _viewData;
        /// <summary>
        /// Supplied by the view and given the path of the file to show. Every call is null-guarded,
        /// so without it loading only updates the path and type.
        /// </summary>
        private readonly Action<string> _loadImageFileAction;

        public PhotoEditorViewModel(
            VmServicePkg svcPkg,
            ViewDataTDto<ViewDataPhotoMaintDto> maintData,
            Action<string> loadImageFileAction,
            IBlobService imageSvc,
            IDirectoryService directorySvc) 
                : base(svcPkg)
        {
            this._viewData = maintData;
            this._loadImageFileAction = loadImageFileAction;
            this.ImageSvc = imageSvc;
            this.DirectorySvc = directorySvc;
        }

        public IBlobService ImageSvc { get; }
        public IDirectoryService DirectorySvc { get; }
        public bool IsImageModifed
        {
            get => this._isImageModified;
            set => this.SetValue(ref this._isImageModified, value);
        }
        public string CurrentFilePath
        {
            get => this._currentFilePath;
            set => this.SetValue(ref this._currentFilePath, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            this.LoadImage();
            return new Ok();
        }

        public void OpenFile()
        {
            string initDir;
            // The "(Database)" marker and a path that no longer exists both fall back to the last
            // import directory.
            if (this.CurrentFilePath != "(Database)" && File.Exists(this.CurrentFilePath))
            {
                initDir = Path.GetDirectoryName(this.CurrentFilePath);
            }
            else
            {
                initDir = this.DirectorySvc.GetLastImportDirectory();
            }

            string fileChosen = this.DirectorySvc.BrowseForFileOpen("Open Image", this.DirectorySvc.ImageFilter, initDir);
            // A cancelled dialog leaves the path, type and modified flag as they were.
            if (string.IsNullOrEmpty(fileChosen))
            {
                return;
            }

            try
            {
                this.CurrentFilePath = fileChosen;
                this._currentFileType = fileChosen.GetFileExtensionWithoutDot();
                //---Reload the filepath
                this._loadImageFileAction?.Invoke(fileChosen);
                // Marked modified because the newly opened image is not yet stored in the record.
                this.IsImageModifed = true;
            }
            catch (Exception e)
            {
                this.ExceptionSvc.HandleException(e);
            }
        }

        public bool SaveImage(Image currentImage)
        {
            try
            {
                //---Image format
                var imageFormat = this.ImageSvc.GetImageFormatForExtension(this._currentFileType);
                var bytes = this.ImageSvc.ImageToByteArray(currentImage, imageFormat);

                // Both branches set BlobData and FileType. The file branch writes to
                // KnownPhotoPath first, so a failed file write leaves the record unchanged.
                if (this._viewData.Value.StorageType == FilePhotoStorageType.Database)
                {
                    this._viewData.Value.PhotoDto.BlobData = bytes;
                    this._viewData.Value.PhotoDto.FileType = this._currentFileType;
                }
                else
                {
                    this.ImageSvc.ByteArrayToFile(bytes, this._viewData.Value.KnownPhotoPath);
                    this._viewData.Value.PhotoDto.BlobData = bytes;
                    this._viewData.Value.PhotoDto.FileType = this._currentFileType;
                }
                this.IsImageModifed = false;
            }
            catch (Exception e)
            {
                // Failures are sent through the messenger instead of thrown. The modified flag
                // stays set, so the edits still count as unsaved.
                var failureNotification = new NotificationSaveObjectFailure("image", e.Message);
                Messenger.Default.Send(failureNotification);
                return false;
            }
            return true;
        }

        public bool SaveImageAs(Image currentImage)
        {
            string lastExportDir = this.DirectorySvc.GetLastExportDirectory();
            // This only writes a copy to disk. The record, its storage and _currentFileType are
            // not changed, though CurrentFilePath then points at the new file.
            string fileNameToSave = this.DirectorySvc.BrowseForFileSave("Save Image As", this.DirectorySvc.ImageFilter, lastExportDir, "");
            if (string.IsNullOrEmpty(fileNameToSave))
            {
                return false;
            }

            try
            {
                //---The file type
                string imageType = fileNameToSave.GetFileExtensionWithoutDot();
                // The format comes from the chosen name, so saving as out.jpg encodes JPEG
                // whatever type was loaded.
                var imageFormat = this.ImageSvc.GetImageFormatForExtension(imageType);
                var bytes = this.ImageSvc.ImageToByteArray(currentImage, imageFormat);
                this.ImageSvc.ByteArrayToFile(bytes, fileNameToSave);
                this.CurrentFilePath = fileNameToSave;
            }
            catch (Exception e)
            {
                var failureNotification = new NotificationSaveObjectFailure("image", e.Message);
                Messenger.Default.Send(failureNotification);
                return false;
            }
            //---Set the export directory
            this.DirectorySvc.SetLastExportDirectory(Path.GetFullPath(fileNameToSave));
            this.IsImageModifed = false;
            return true;
        }

        /// <summary>
        /// Called by the view to report edit state; passing false marks the current image as saved.
        /// </summary>
        public void ImageModified(Image img, bool isModified = true)
        {
            this.IsImageModifed = isModified;
        }

        /// <summary>
        /// Blob data takes precedence over KnownPhotoPath when both are set.
        /// </summary>
        private void LoadImage()
        {
            //---Check database image first then Picture Path
            if (this._viewData.Value.PhotoDto.BlobData != null)
            {
                // GetTempFileName creates an empty file with a unique name, which the blob bytes
                // then fill. The "(Database)" marker stops OpenFile from browsing from a directory
                // that is not real.
                string temp = Path.GetTempFileName();
                this._currentFileType = this._viewData.Value.PhotoDto.FileType;
                this.CurrentFilePath = "(Database)";
                this.ImageSvc.ByteArrayToFile(this._viewData.Value.PhotoDto.BlobData, temp);

                //---Load from file
                this._loadImageFileAction?.Invoke(temp);
            }
            else
            {
                if (!string.IsNullOrEmpty(this._viewData.Value.KnownPhotoPath))
                {
                    //---Copy the file to a temp location and load.
                    //---we don't want to allow the image editor to modify the file
                    this._currentFileType = this._viewData.Value.KnownPhotoPath.GetFileExtensionWithoutDot();
                    this.CurrentFilePath = this._viewData.Value.KnownPhotoPath;
                    string tempName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    // File.Copy without an overwrite flag fails when the target exists, so a name
                    // clash is cleared first.
                    if (File.Exists(tempName))
                    {
                        File.Delete(tempName);
                    }
                    File.Copy(this.CurrentFilePath, tempName);
                    this._loadImageFileAction?.Invoke(tempName);
                }
                else
                {
                    // With no picture, the path and type are emptied and no load action runs.
                    this._currentFileType = string.Empty;
                    this.CurrentFilePath = string.Empty;
                }
            }

            // Loading an existing picture is not an edit, so every branch ends with the flag
            // false.
            this.IsImageModifed = false;
        }
    }
}
