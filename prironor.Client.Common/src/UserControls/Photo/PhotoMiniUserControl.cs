/*
 * Shows one photo with add, edit, delete and save-to-file buttons, each of which hands its action
 * to a PhotoViewModel. InitializeStart takes a ViewDataPhotoMaintDto, builds the view model with
 * blob and directory services from MefService, wires the buttons and forwards the view model's
 * OnPhotoChanged through this control's own event. InitializeDataBindings then ties the buttons'
 * Enabled and Visible states and the picture box image to view model properties. LoadNewPhoto and
 * ResetPhoto let the host swap or clear the photo afterwards.
 */
#region Using Directives

using prironor.Client.Common.ViewModels.Photo;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Button = Telerik.WinControls.UI.RadButton;

#endregion


namespace prironor.Client.Common.UserControls.Photo
{



    //=============


    public partial class PhotoMiniUserControl : MtUserControlBase, IMemberPhotoUserControl
    {


        //=============


        #region Members

        private IContainer components = null;
        /// <summary>
        /// InitializeComponent creates and places these: the photo at the top-left at 78x94, add,
        /// edit and delete in a row below it at x 0, 26 and 54, and save-to-file to the right at x
        /// 81.
        /// </summary>
        private prironor.Shared.CustomControls.MtImageButtonField btnDeletePhoto;
        private PictureBox pbPhoto;
        private prironor.Shared.CustomControls.MtImageButtonField btnAddPhoto;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtImageButtonField btnSaveToFile;
        private prironor.Shared.CustomControls.MtImageButtonField btnEditPhoto;

        #endregion


        //=============


        #region Public Events

        public event System.EventHandler<PhotoEventArgs> OnPhotoChanged;

        #endregion


        //=============


        #region View Model

        private PhotoViewModel SourceVm { get; set; }

        #endregion


        //=============


        #region Construction

        public PhotoMiniUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();

            // Replaces the designer's StretchImage with Zoom so the photo keeps its aspect ratio
            // inside the box instead of being stretched to fill it.
            this.pbPhoto.SizeMode = PictureBoxSizeMode.Zoom;

        } // End :: Constructor


        #endregion


        //=============


        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion


        //=============


        #region Initialization

        protected override IResult InitializeStart(object[] args)
        {
            // A failed check returns before any view model exists, so SourceVm stays null:
            // ResetPhoto then does nothing and LoadNewPhoto throws.
            if (!CheckArgs(args, new[] { typeof(ViewDataPhotoMaintDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var viewData = (ViewDataPhotoMaintDto)args[0];

            var blobService = MefService.GetExportedValue<IBlobService>();
            var dirService = MefService.GetExportedValue<IDirectoryService>();

            // The last argument is false here and true in the view-only control; that is the only
            // difference in how the two controls build their view models.
            SourceVm = new PhotoViewModel(this.VmSvcPkg, viewData, blobService, dirService, false);
            var result = SourceVm.Initialize(this);
            // On failure SourceVm is already assigned, but no event forwarding or button handlers
            // have been attached.
            if (result.IsError)
            {
                return result;
            }

            SourceVm.OnPhotoChanged += SourceVmOnPhotoChanged;

            // SetupButtons adds handlers with +=, so a second call would run each action twice per
            // click.
            SetupButtons();

            toolTip1.SetToolTip(this.pbPhoto, "Double-click to open larger image.");

            return result;
        }

        /// <summary>
        /// Needs InitializeStart to have set SourceVm, because there is no null check here.
        /// </summary>
        public void LoadNewPhoto(ViewDataPhotoMaintDto photoViewData)
        {

            SourceVm.SetNewPhotoMaintData(photoViewData);

        } // End :: LoadNewPhoto

        /// <summary>
        /// Every lambda reads SourceVm, so this needs InitializeStart to have set it first.
        /// btnEditPhoto has no binding, so nothing here changes whether it is enabled.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.SetOneWay(this.btnAddPhoto, nameof(this.btnAddPhoto.Enabled),
                this.SourceVm, () => this.SourceVm.IsAddPhotoAllowed);

            BindingService.SetOneWay(this.btnDeletePhoto, nameof(this.btnDeletePhoto.Enabled),
                this.SourceVm, () => this.SourceVm.IsDeletePhotoAllowed);

            BindingService.SetOneWay(this.btnSaveToFile, nameof(this.btnSaveToFile.Visible),
                this.SourceVm, () => this.SourceVm.IsSaveToFileVisible);

            BindingService.SetOneWay(this.btnSaveToFile, nameof(this.btnSaveToFile.Enabled),
                this.SourceVm, () => this.SourceVm.IsSaveToFileAllowed);

            BindingService.Set(this.pbPhoto, nameof(this.pbPhoto.Image),
               this.SourceVm, () => this.SourceVm.PhotoImage, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        /// <summary>
        /// The null-conditional call makes this a no-op before initialization.
        /// </summary>
        public void ResetPhoto()
        {

            this.SourceVm?.SetNoPhoto();

        } // End :: ResetPhoto


        #endregion


        //=============


        #region Helpers

        private void SetupButtons()
        {
            this.btnAddPhoto.Image = Images.ButtonAdd24;
            this.btnAddPhoto.ToolTipText = "Add";
            // Each handler reads SourceVm when it is clicked, not when it is attached.
            this.btnAddPhoto.ClickSecure += (b, e) => this.SourceVm.AddPhoto();

            this.btnDeletePhoto.Image = Images.ButtonDelete24;
            this.btnDeletePhoto.ToolTipText = "Delete";
            this.btnDeletePhoto.ClickSecure += (b, e) => this.SourceVm.DeletePhoto();

            this.btnEditPhoto.Image = Images.ButtonImageEdit24;
            this.btnEditPhoto.ToolTipText = "Open the Image Editor";
            this.btnEditPhoto.ClickSecure += (b, e) => this.SourceVm.OpenImageEditor();


            this.btnSaveToFile.Image = Images.ButtonSaveToFile24;
            this.btnSaveToFile.ToolTipText = "Save to File";
            this.btnSaveToFile.ClickSecure += (b, e) => this.SourceVm.SaveToFile();

            this.pbPhoto.DoubleClick += (b, e) =>
            {
                this.SourceVm.PopPhoto();
            };

        } // End :: SetupButtons

        /// <summary>
        /// Passes the view model's sender and args on unchanged. If nobody has subscribed, nothing
        /// happens.
        /// </summary>
        private void SourceVmOnPhotoChanged(object sender, PhotoEventArgs e)
        {

            this.OnPhotoChanged?.Invoke(sender, e);

        } // End :: SourceVmOnPhotoChanged


        #endregion



    } // End :: Class
} // End :: Namespace
