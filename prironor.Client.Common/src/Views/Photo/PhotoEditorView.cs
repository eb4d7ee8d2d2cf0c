/*
 * Hosts the photo editing user control in a resizable dialog with a Save/Save As split button, an
 * Open File button and Close/Cancel buttons. InitializeForm wires the buttons first and then hands
 * the button strip and the incoming view data to the editor control, so the control is set up
 * against buttons that already have their handlers. Saving and cancelling are passed to the editor
 * control, and the form then closes with OK or Cancel; the plain Close button only closes.
 */
using System;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.UserControls;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Client.Common.UserControls.Photo;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Photo
{
    /// <summary>
    /// Exported to MEF under the contract name "PhotoEditorView" as a Form; the NonShared policy
    /// gives every request a new form instance rather than a shared one.
    /// </summary>
    [System.ComponentModel.Composition.Export("PhotoEditorView", typeof(Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class PhotoEditorView : ViewBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        #region PhotoEditorView

        public PhotoEditorView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        #endregion

        #region InitializeForm

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Sets up form event handlers and initializes data.  
        /// </summary>
        /// <returns>IResult instance</returns>
        /// --------------------------------------------------------------------------------
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, 
            ViewDataDto viewDataParm)
        {
            //Wire-up buttons
            SetupButtons();

            // Initialize the control
            var result = uoEditor.Initialize(uoSaveCloseButtons, viewDataParm);
            // If the editor control fails to initialize, its error result is returned as is and
            // the open event is not logged.
            if (result.IsError)
            {
                return result;
            }

            // Logged only after a successful initialization, under the patient workspace area,
            // using the form caption the designer sets to "Image Editor".
            LogOpenCloseEvent(EventLogArea.PatientWorkspace, Text);

            return new Ok();
        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Performs the event wiring for the buttons at the bottom of the form.
        /// </summary>
        /// --------------------------------------------------------------------------------
        private void SetupButtons()
        {
            var btnItem = uoSaveCloseButtons.btnSave.AddButtonItem("Save", "Save", true);
            // Both split-button items call the same SaveChanges and differ only in the flag: false
            // runs the editor's SaveImage, true runs SaveImageAs.
            btnItem.Click += (b, e) => SaveChanges(false);

            btnItem = uoSaveCloseButtons.btnSave.AddButtonItem("Save As", 
                "Save image as a new file.", false);
            btnItem.Click += (b, e) => SaveChanges(true);
            
            // Replaces the empty tooltip the designer assigns.
            btnOpen.ToolTipText = "Choose File";
            // Uses ClickSecure rather than Click; opening the file is left entirely to the editor
            // control.
            btnOpen.ClickSecure += (b, e) => uoEditor.OpenFile();

            // Close and Cancel are separate events on the button strip and are handled differently
            // below.
            uoSaveCloseButtons.OnCloseClicked += UoSaveCloseButtons_OnCloseClicked;
            uoSaveCloseButtons.OnCancelClicked += UoSaveCloseButtons_OnCancelClicked;
        }

        /// --------------------------------------------------------------------------------
        /// <summary>Usercontrols SaveImage/SaveImageAs
        /// </summary>
        /// <param name="isSaveAs">Indicates if the save should go through
        /// the SaveAs process</param>
        /// --------------------------------------------------------------------------------
        private void SaveChanges(bool isSaveAs)
        {
            // The form closes with DialogResult.OK only when the chosen save method returns true;
            // when it returns false the dialog stays open, so the user can try again or cancel.
            if (isSaveAs ? uoEditor.SaveImageAs() : uoEditor.SaveImage())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Closes without making an image.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// --------------------------------------------------------------------------------
        private void UoSaveCloseButtons_OnCancelClicked(object sender, EventArgs e)
        {
            // CancelChanges runs before the result is set and the form closes, so the caller sees
            // Cancel only after the editor has been told to drop its changes.
            uoEditor.CancelChanges();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Closes the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// --------------------------------------------------------------------------------
        private void UoSaveCloseButtons_OnCloseClicked(object sender, EventArgs e)
        {
            // Unlike Cancel, this neither calls CancelChanges nor sets DialogResult, so the form
            // closes with whatever result is already set.
            Close();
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

        /// <summary>
        /// Button strip carrying the Save split button and the Close and Cancel events; it is
        /// passed to the editor control during initialization.
        /// </summary>
        private prironor.Shared.UserControls.SaveCloseSplitUserControl uoSaveCloseButtons;
        private Shared.CustomControls.MtButton btnOpen;
        private PhotoEditorUserControl uoEditor;

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// --------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.uoSaveCloseButtons = new prironor.Shared.UserControls.SaveCloseSplitUserControl();
            this.btnOpen = new prironor.Shared.CustomControls.MtButton();
            this.uoEditor = new prironor.Client.Common.UserControls.Photo.PhotoEditorUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // uoSaveCloseButtons
            // 
            this.uoSaveCloseButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uoSaveCloseButtons.Location = new System.Drawing.Point(407, 542);
            this.uoSaveCloseButtons.Name = "uoSaveCloseButtons";
            this.uoSaveCloseButtons.Size = new System.Drawing.Size(230, 26);
            this.uoSaveCloseButtons.TabIndex = 1;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpen.CausesValidation = false;
            this.btnOpen.Disabled = false;
            this.btnOpen.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnOpen.Hidden = false;
            this.btnOpen.Location = new System.Drawing.Point(3, 542);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnOpen.Size = new System.Drawing.Size(110, 24);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Open File...";
            this.btnOpen.ThemeName = "ControlDefault";
            this.btnOpen.ToolTipText = "";
            // 
            // uoEditor
            // 
            this.uoEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uoEditor.Location = new System.Drawing.Point(6, 12);
            this.uoEditor.Name = "uoEditor";
            this.uoEditor.Size = new System.Drawing.Size(631, 521);
            this.uoEditor.TabIndex = 3;
            // 
            // PhotoEditorView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 580);
            this.Controls.Add(this.uoEditor);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.uoSaveCloseButtons);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(225, 220);
            this.Name = "PhotoEditorView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Image Editor";
            ((System.ComponentModel.ISupportInitialize)(this.btnOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
