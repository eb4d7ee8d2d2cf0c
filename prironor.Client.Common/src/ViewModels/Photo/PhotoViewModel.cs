/*
 * Shows and maintains one photo for a record, kept either as blob bytes in ViewData.PhotoDto
 * (database storage) or as a file at ViewData.KnownPhotoPath. OnInitialize and
 * SetNewPhotoMaintData run LoadPhoto. AddPhoto, OpenImageEditor and DeletePhoto change the photo,
 * and each path ends by setting PhotoImage and IsPhotoSet. They also raise OnPhotoChanged with the
 * current path and dto for listeners. IsPhotoSet drives every button-availability property, so it
 * must be assigned after each load.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Photo
{
	public class PhotoViewModel : MtViewModelBase
	{
		public PhotoViewModel(VmServicePkg svcPkg, ViewDataPhotoMaintDto maintData, IBlobService imageSvc,
			IDirectoryService directorySvc, bool isViewOnlyMode = false) : base(svcPkg)
		{
			ViewData = maintData;
			// The storage mode is fixed here, while LoadEditedPhoto reads StorageType from
			// whatever view data the editor returns.
			IsDatabaseFileStorage = ViewData.StorageType == FilePhotoStorageType.Database;
			ImageSvc = imageSvc;
			DirectorySvc = directorySvc;
			_isViewOnly = isViewOnlyMode;
		}

		public IBlobService ImageSvc { get; }
		public IDirectoryService DirectorySvc { get; }

		//Button visibles
		public bool IsAddPhotoAllowed => !IsPhotoSet;
		public bool IsEditPhotoAllowed => IsPhotoSet;
		public bool IsDeletePhotoAllowed => IsPhotoSet;

		public bool IsPopPhotoAllowed => IsPhotoSet;

		public bool IsSaveToFileVisible => IsDatabaseFileStorage;
		public bool IsSaveToFileAllowed => IsPhotoSet;
		public event EventHandler<PhotoEventArgs> OnPhotoChanged;
		private bool _isViewOnly;
		private ViewDataPhotoMaintDto ViewData { get; set; }
		private bool IsDatabaseFileStorage { get; }

		private Image _photoImage;

		public Image PhotoImage
		{
			get => _photoImage;
			set => SetValue(ref _photoImage, value);
		}

		private bool _isPhotoSet;

		public bool IsPhotoSet
		{
			get => _isPhotoSet;
			// The setter raises change notifications for the five computed permission properties,
			// even when the value is unchanged.
			set
			{
				_isPhotoSet = value;
				RaisePropertyChanged(nameof(IsAddPhotoAllowed));
				RaisePropertyChanged(nameof(IsEditPhotoAllowed));
				RaisePropertyChanged(nameof(IsDeletePhotoAllowed));
				RaisePropertyChanged(nameof(IsSaveToFileAllowed));
				RaisePropertyChanged(nameof(IsPopPhotoAllowed));
			}
		}

		public string NoImageText => "No\nPhoto\nSelected";

		protected override IResult OnInitialize(object[] args)
		{
			LoadPhoto();
			return new Ok();
		}

		public void AddPhoto()
		{
			var fileName = DirectorySvc.BrowseForImageFileOpen();
			// A cancelled browse gives no existing file, and File.Exists returns false for null or
			// empty paths, so nothing changes.
			if (!File.Exists(fileName))
				return;

			if (IsDatabaseFileStorage)
			{
				try
				{
					var fileToByteArray = ImageSvc.FileToByteArray(fileName);

					// If validation fails, ViewData.PhotoDto is left as it was, but OnPhotoChanged
					// still fires below.
					if (ImageSvc.ValidateImageFileSize(fileToByteArray, fileName))
					{
						var pictureExtension = Path.GetExtension(fileName);
						if (string.IsNullOrEmpty(pictureExtension))
						{
							var badFileExtensionMessage =
								new NotificationWarningMessage("Unknown file type. No file type extension (jpg, gif, etc) found.");
							Messenger.Default.Send(badFileExtensionMessage);
							return;
						}

						// Substring(1) drops the leading dot of the extension, so ".jpg" is stored
						// as "jpg".
						ViewData.PhotoDto = new MemberPhotoDto()
						{
							FileType = pictureExtension.Substring(1),
							BlobData = fileToByteArray,
							IsDeleted = false,
							BlobDataTypeId = (sbyte)ViewData.BlobType
						};

						SetPhotoFromViewDataBlob();
					}
				}
				catch (Exception ex)
				{
					ExceptionSvc.HandleException(ex);
				}
			}
			else
			{
				// In file storage mode the image is read straight from the chosen file and
				// PhotoDto is not touched.
				var inFileResult = ImageSvc.GetPhotoImageFromFileData(fileName);
				PhotoImage = inFileResult.PhotoImage;
				IsPhotoSet = inFileResult.IsPhotoSet;
			}

			OnPhotoChanged?.Invoke(this, new PhotoEventArgs(fileName, ViewData.PhotoDto));
		}

		public void OpenImageEditor()
		{
			// Stamps the blob type on the dto before handing the view data to the editor dialog.
			// On Cancel the photo stays unchanged; otherwise the dialog's returned value replaces
			// ViewData.
			ViewData.PhotoDto.BlobDataTypeId = (sbyte)ViewData.BlobType;
			var dto = new ViewDataTDto<ViewDataPhotoMaintDto>(ViewData);

			if (ViewSvc.OpenDialogWithParm("PhotoEditorView", dto, ParentForm) == DialogResult.Cancel)
				return;

			LoadEditedPhoto(dto.Value);
		}

		public void DeletePhoto()
		{
			var proceed = InputSvc.DeletePhoto();
			if(proceed == false)
				return;
			
			// A photo already linked to the database is only flagged deleted, so the record stays
			// for later removal. Any other photo is dropped by nulling the dto.
			if (IsDatabaseFileStorage && ViewData.PhotoDto.IsLinkedToDatabase)
				ViewData.PhotoDto.IsDeleted = true;
			else
				ViewData.PhotoDto = null;

			// A null path in the event signals removal.
			OnPhotoChanged?.Invoke(this, new PhotoEventArgs(null, ViewData.PhotoDto));
			SetNoPhoto();
		}

		public void PopPhoto()
		{
			if(!IsPopPhotoAllowed)
				return;
			
			var dto = new ViewDataTDto<Image>(PhotoImage);
			// The dialog owner comes from ParentControl.FindForm(), while OpenImageEditor uses
			// ParentForm.
			ViewSvc.OpenDialogWithParm("PhotoFullView", dto, ParentControl.FindForm());
		}

		public void SaveToFile()
		{
			if (!IsSaveToFileAllowed)
				return;

			var initialDirectory = DirectorySvc.GetLastExportDirectory();
			var filter = DirectorySvc.ImageFilter;
			var fileName = DirectorySvc.BrowseForFileSave("Save Photo As", filter, initialDirectory);
			if (string.IsNullOrEmpty(fileName))
				return;

			try
			{
				// Writes the in-memory blob bytes; the save button is only visible in database
				// storage mode.
				ImageSvc.ByteArrayToFile(ViewData.PhotoDto.BlobData, fileName);
			}
			catch (Exception ex)
			{
				var message = new NotificationSaveObjectFailure("photo", ex.Message);
				Messenger.Default.Send(message);
				return;
			}

			// Passes the full path of the saved file, not just its folder.
			DirectorySvc.SetLastExportDirectory(Path.GetFullPath(fileName));

			var okMessage = new NotificationOkMessage("Photo saved successfully.");
			Messenger.Default.Send(okMessage);
		}

		public void SetNewPhotoMaintData(ViewDataPhotoMaintDto maintData)
		{
			ViewData = maintData;
			LoadPhoto();
		}

		public void SetNoPhoto()
		{
			PhotoImage = ImageSvc.NoPhotoImage;
			IsPhotoSet = false;
		}

		private void LoadPhoto()
		{
			// Starts from an empty dto and IsPhotoSet false, so a failed or skipped load ends in
			// the placeholder below.
			ViewData.PhotoDto = new MemberPhotoDto();
			IsPhotoSet = false;

			if (ViewData.KnownPhotoId.HasValue && ViewData.KnownPhotoId > 0)
			{
				// Looks up the photo by owner record and blob type, not by KnownPhotoId. If
				// nothing is found, the empty dto is kept and blob conversion decides IsPhotoSet.
				var photoDto = DataSvc.Get<MemberPhotoDto>(ViewData.OwnerRecordId, ViewData.BlobType);
				if (photoDto != null)
					ViewData.PhotoDto = photoDto;

				SetPhotoFromViewDataBlob();
			}
			else if (!string.IsNullOrEmpty(ViewData.KnownPhotoPath))
				SetPhotoFromViewDataFile();

			// Any path that did not set a photo falls back to ImageSvc.NoPhotoImage.
			if (!IsPhotoSet)
				SetNoPhoto();

			OnPhotoChanged?.Invoke(this, new PhotoEventArgs(ViewData.KnownPhotoPath, ViewData.PhotoDto));
		}

		private void LoadEditedPhoto(ViewDataPhotoMaintDto dto)
		{
			ViewData = dto;

			if (ViewData.StorageType == FilePhotoStorageType.Database)
				SetPhotoFromViewDataBlob();
			else
				SetPhotoFromViewDataFile();

			if (!IsPhotoSet)
				SetNoPhoto();

			OnPhotoChanged?.Invoke(this, new PhotoEventArgs(ViewData.KnownPhotoPath, ViewData.PhotoDto));
		}

		private void SetPhotoFromViewDataBlob()
		{
			var inBytesResult = ImageSvc.GetPhotoImageFromBlobData(ViewData.PhotoDto);
			PhotoImage = inBytesResult.PhotoImage;
			IsPhotoSet = inBytesResult.IsPhotoSet;
		}

		private void SetPhotoFromViewDataFile()
		{
			// A missing file leaves PhotoImage and IsPhotoSet at their current values.
			if (File.Exists(ViewData.KnownPhotoPath))
			{
				var fileNamePath = ViewData.KnownPhotoPath;

				try
				{
					// The image is read from a copy in a randomly named temp file rather than from
					// the original path.
					var tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

					if (File.Exists(tempPath))
						File.Delete(tempPath);

					File.Copy(fileNamePath, tempPath);
					var inFileResult = ImageSvc.GetPhotoImageFromFileData(tempPath);
					PhotoImage = inFileResult.PhotoImage;
					IsPhotoSet = inFileResult.IsPhotoSet;
				}
				catch (Exception ex)
				{
					ExceptionSvc.HandleException(ex);
					// After an error the image is cleared; callers then see IsPhotoSet false and
					// show the placeholder.
					PhotoImage = null;
					IsPhotoSet = false;
				}
			}
		}
	}
}
