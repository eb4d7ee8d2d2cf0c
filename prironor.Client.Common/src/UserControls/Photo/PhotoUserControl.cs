/*
 * Shows a member photo and offers add, delete, edit, save-to-file and enlarge actions, each
 * carried out by PhotoViewModel. InitializeStart checks that the arguments hold a
 * ViewDataPhotoMaintDto and builds the view model with blob and directory services taken from MEF.
 * Only after the view model initializes without error does it subscribe to the model's
 * photo-changed event and wire the buttons. InitializeDataBindings then ties the buttons' Enabled
 * and Visible states and the picture's Image to view-model properties. Photo changes raised by the
 * view model are raised again to outside listeners through OnPhotoChanged.
 */
using System;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Photo;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Photo
{
	public partial class PhotoUserControl : MtUserControlBase, IMemberPhotoUserControl
	{
		public PhotoUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
			// Replaces the designer's StretchImage with Zoom, so the photo keeps its aspect ratio
			// inside the 125x150 box.
			pbPhoto.SizeMode = PictureBoxSizeMode.Zoom;
		}


		#region View Model

		private PhotoViewModel SourceVm { get; set; }

		#endregion View Model


		#region Events

		/// <summary>
		///     OnPhotoChanged
		/// </summary>
		public event EventHandler<PhotoEventArgs> OnPhotoChanged;

		#endregion Events

		#region Initialization

		protected override IResult InitializeStart(object[] args)
		{
			// Make sure we have the correct arguments
			if (!CheckArgs(args, typeof(ViewDataPhotoMaintDto)))
			{
				// Returning here leaves SourceVm unset; ResetPhoto still works in that case
				// through its null-conditional call.
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			}

			// Load the passed arguments into local variables
			var photoViewData = (ViewDataPhotoMaintDto) args[0];

			// Get the required services
			var blobService = MefService.GetExportedValue<IBlobService>();
			var dirServices = MefService.GetExportedValue<IDirectoryService>();

			// Instantiate the Source View Model and then initialize it
			SourceVm = new PhotoViewModel(VmSvcPkg, photoViewData, blobService, dirServices, false);

			// Initialize the view model class
			var result = SourceVm.Initialize(this);
			// Returns before the event subscription and button wiring, so no handler is attached
			// to a view model that failed to initialize.
			if (result.IsError)
			{
				return result;
			}

			SourceVm.OnPhotoChanged += SourceVmOnPhotoChanged;

			// Wire up the buttons
			SetupButtons();

			toolTip1.SetToolTip(pbPhoto, "Double-click to open larger image.");

			return result;
		}

		/// <summary>
		/// SourceVm is used without a null check, so InitializeStart must have succeeded first.
		/// </summary>
		public void LoadNewPhoto(ViewDataPhotoMaintDto photoViewData)
		{
			SourceVm.SetNewPhotoMaintData(photoViewData);
		}

		protected override IResult InitializeDataBindings()
		{
			BindingService.SetOneWay(btnAddPhoto, nameof(btnAddPhoto.Enabled), SourceVm, () => SourceVm.IsAddPhotoAllowed);

			BindingService.SetOneWay(btnDeletePhoto, nameof(btnDeletePhoto.Enabled), SourceVm, () => SourceVm.IsDeletePhotoAllowed);
			BindingService.SetOneWay(btnSaveToFile, nameof(btnSaveToFile.Visible), SourceVm, () => SourceVm.IsSaveToFileVisible);
			BindingService.SetOneWay(btnSaveToFile, nameof(btnSaveToFile.Enabled), SourceVm, () => SourceVm.IsSaveToFileAllowed);
			// Unlike the one-way bindings above, this uses Set with OnPropertyChanged, so changes
			// to the picture can also flow back to PhotoImage as they happen.
			BindingService.Set(pbPhoto, nameof(pbPhoto.Image), SourceVm, () => SourceVm.PhotoImage, DataSourceUpdateMode.OnPropertyChanged, true);

			return new Ok();
		}

		public void ResetPhoto()
		{
			SourceVm?.SetNoPhoto();
		}

		#endregion Initialization

		#region Private Methods

		/// <summary>
		/// Each delegate reads SourceVm at click time and forwards to a single view-model method.
		/// </summary>
		private void SetupButtons()
		{
			btnAddPhoto.Image = Images.ButtonAdd24;
			btnAddPhoto.ToolTipText = "Add";
			btnAddPhoto.ClickSecure += delegate { SourceVm.AddPhoto(); };

			// Delete Photo
			btnDeletePhoto.Image = Images.ButtonDelete24;
			btnDeletePhoto.ToolTipText = "Delete";
			btnDeletePhoto.ClickSecure += delegate { SourceVm.DeletePhoto(); };

			// Modify Photo
			btnEditPhoto.Image = Images.ButtonImageEdit24;
			btnEditPhoto.ToolTipText = "Open the Image Editor";
			btnEditPhoto.ClickSecure += delegate { SourceVm.OpenImageEditor();};

			// Save To File
			btnSaveToFile.Image = Images.ButtonSaveToFile24;
			btnSaveToFile.ToolTipText = "Save to File";
			btnSaveToFile.ClickSecure += delegate { SourceVm.SaveToFile();};

			// Matches the tooltip set in InitializeStart, which says a double-click opens the
			// larger image.
			pbPhoto.DoubleClick += delegate { SourceVm.PopPhoto();};
		}

		private void SourceVmOnPhotoChanged(object sender, PhotoEventArgs e)
		{
			// Passes on the sender from the view model's event unchanged, not this control.
			OnPhotoChanged?.Invoke(sender, e);
		}

		#endregion Private Methods
	}
}
