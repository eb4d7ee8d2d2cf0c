/*
 * Shows one photo with no edit buttons, using the same PhotoViewModel as the mini control but
 * built with its last flag set to true. InitializeStart builds the view model from a
 * ViewDataPhotoMaintDto and forwards its OnPhotoChanged. Double-clicking the picture calls
 * PopPhoto, and InitializeDataBindings ties only the image to the view model.
 */
#region Using Directives

using prironor.Client.Common.ViewModels.Photo;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion


namespace prironor.Client.Common.UserControls.Photo
{



    //=============


    public partial class PhotoViewOnlyUserControl : MtUserControlBase
    {

        #region Members

        private IContainer components = null;
        private PictureBox pbPhoto;
        private System.Windows.Forms.ToolTip toolTip1;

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

        public PhotoViewOnlyUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();

            // Zoom replaces the designer's StretchImage, so the photo keeps its aspect ratio
            // inside the 125x150 box.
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
            // On failure SourceVm stays null, which makes ResetPhoto a no-op and makes
            // LoadNewPhoto throw.
            if (!CheckArgs(args, new[] { typeof(ViewDataPhotoMaintDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var viewData = (ViewDataPhotoMaintDto)args[0];

            var blobService = MefService.GetExportedValue<IBlobService>();
            var dirService = MefService.GetExportedValue<IDirectoryService>();

            // Same call as the mini control except that the last argument is true instead of
            // false.
            SourceVm = new PhotoViewModel(this.VmSvcPkg, viewData, blobService, dirService, true);
            var result = SourceVm.Initialize(this);
            // Returns before OnPhotoChanged forwarding and the double-click handler are attached,
            // though SourceVm is already set.
            if (result.IsError)
            {
                return result;
            }

            SourceVm.OnPhotoChanged += SourceVmOnPhotoChanged;

            toolTip1.SetToolTip(this.pbPhoto, "Double-click to open larger image.");

            // Here it only attaches the double-click handler, and it must run once because it uses
            // +=.
            SetupButtons();

            return result;
        }

        /// <summary>
        /// Needs a successful InitializeStart, since SourceVm is used without a null check.
        /// </summary>
        public void LoadNewPhoto(ViewDataPhotoMaintDto photoViewData)
        {

            SourceVm.SetNewPhotoMaintData(photoViewData);

        } // End :: LoadNewPhoto

        /// <summary>
        /// The binding lambda reads SourceVm, so InitializeStart must have set it first.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {

            BindingService.Set(this.pbPhoto, nameof(this.pbPhoto.Image),
               this.SourceVm, () => this.SourceVm.PhotoImage, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        public void ResetPhoto()
        {

            // Does nothing if the control was never initialized.
            this.SourceVm?.SetNoPhoto();

        } // End :: ResetPhoto


        #endregion


        //=============


        #region Helpers

        private void SetupButtons()
        {

            // Reads SourceVm on each double-click, not when the handler is attached.
            this.pbPhoto.DoubleClick += (b, e) =>
            {
                this.SourceVm.PopPhoto();
            };

        } // End :: SetupButtons

        /// <summary>
        /// Re-raises the view model's event with the same sender and args, and does nothing if
        /// there are no subscribers.
        /// </summary>
        private void SourceVmOnPhotoChanged(object sender, PhotoEventArgs e)
        {

            this.OnPhotoChanged?.Invoke(sender, e);

        } // End :: SourceVmOnPhotoChanged


        #endregion



    } // End :: Class
} // End :: Namespace
