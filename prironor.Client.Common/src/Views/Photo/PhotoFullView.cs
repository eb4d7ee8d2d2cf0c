/*
 * Shows a single image in a resizable dialog, scaled to fit the window. The image arrives as the
 * typed value of the view data passed to InitializeForm; any other view data type is rejected with
 * an invalid-argument error. Pressing Escape asks the view service to close the dialog with an OK
 * result.
 */
using System;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.UserControls;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Photo
{
    /// <summary>
    /// MEF export under "PhotoFullView"; NonShared creates a fresh form for each request, and the
    /// same name is used when closing the dialog on Escape.
    /// </summary>
    [System.ComponentModel.Composition.Export("PhotoFullView", typeof(Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class PhotoFullView : ViewBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        #region PhotoFullView

        public PhotoFullView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
            
            // Set after InitializeComponent, so it overrides the designer's AutoSize mode; Zoom
            // scales the image to the picture box while keeping its aspect ratio, and the box is
            // docked to fill the form.
            pbPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            
            KeyUp += PhotoFullView_KeyUp;
        }

        #endregion

        #region InitializeForm

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Sets up form event handlers and initializes data.  
        /// </summary>
        /// --------------------------------------------------------------------------------
        protected override IResult InitializeForm(object sender, EventArgs eventArgs,
            ViewDataDto viewDataParm)
        {
            // A null or differently typed view data object gives null here, which the check below
            // turns into an error before anything is displayed.
            var data = (viewDataParm as ViewDataTDto<System.Drawing.Image>);
            if (data == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Zoom mode handles scaling at display time, so the image is assigned exactly as
            // received.
            pbPhoto.Image = data.Value;

            LogOpenCloseEvent(EventLogArea.PatientWorkspace, Text);

            return new Ok();
        }

        #endregion

        #region PhotoFullView_KeyUp

        private void PhotoFullView_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; other keys are ignored. The name passed matches the export
            // contract name above.
            if (e.KeyCode == Keys.Escape)
                ViewSvc.CloseDialog("PhotoFullView", DialogResult.OK);
        }

        #endregion

        #endregion

        #region Dispose

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; 
        /// otherwise, false.</param>
        /// --------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer-Generated Code

        private PictureBox pbPhoto;

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// --------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.pbPhoto = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPhoto
            // 
            this.pbPhoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbPhoto.Location = new System.Drawing.Point(0, 0);
            this.pbPhoto.Name = "pbPhoto";
            this.pbPhoto.Size = new System.Drawing.Size(480, 645);
            this.pbPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPhoto.TabIndex = 105;
            this.pbPhoto.TabStop = false;
            // 
            // PhotoFullView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 645);
            this.Controls.Add(this.pbPhoto);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(225, 220);
            this.Name = "PhotoFullView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Photo";
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
