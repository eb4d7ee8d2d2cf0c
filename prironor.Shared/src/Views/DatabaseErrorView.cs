/*
 * Shows a database error in a dialog by handing the error DTO to a DatabaseErrorUserControl. The
 * constructor builds the controls and gives the window a fixed dialog frame. The base class later
 * calls InitializeForm with the view data. InitializeForm checks that data, lets the user control
 * bind to the shared button bar, makes that control primary and turns on popup OK/Cancel handling.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Shared.Views
{
    /// <summary>
    /// Exported by name as a Form; the view service opens it on ShowDatabaseErrorMessage. Shows a
    /// database error and lets the user send it to support with a comment; Save sends.
    /// </summary>
    [Export("DatabaseErrorView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DatabaseErrorView : ViewDialogBase
    {
        private System.ComponentModel.IContainer components;
        private DatabaseErrorUserControl ucDatabaseError;

        public DatabaseErrorView()
        {
            InitializeComponent();
            // Called after InitializeComponent, so the controls it works on already exist.
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Only a ViewDataTDto<DatabaseErrorDto> is accepted; anything else returns an
            // invalid-argument error and the dialog does not initialise.
            if (!(viewDataParm is ViewDataTDto<DatabaseErrorDto> viewData) || viewData.Value == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            Text = "Database Error";
            // The user control receives the base class's button bar along with the error. If it
            // fails, its result is returned unchanged, and the title set above is the only change
            // made.
            var result = ucDatabaseError.Initialize(MainButtonBar, viewData.Value);
            if (result.IsError) return result;

            SetPrimaryUserControl(ucDatabaseError);
            SetOkCancelMode(OkCancelMode.PopupDialog);
            LogOpenCloseEvent(EventLogArea.Form, Text);
            return new Ok();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ucDatabaseError = new DatabaseErrorUserControl();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // MainButtonBar
            // 
            MainButtonBar.Location = new System.Drawing.Point(238, 296);
            // 
            // ucDatabaseError
            // 
            ucDatabaseError.Location = new System.Drawing.Point(0, 0);
            ucDatabaseError.Name = "ucDatabaseError";
            ucDatabaseError.Size = new System.Drawing.Size(468, 288);
            ucDatabaseError.TabIndex = 1;
            // 
            // DatabaseErrorView
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(472, 328);
            Controls.Add(ucDatabaseError);
            Name = "DatabaseErrorView";
            Text = "";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(ucDatabaseError, 0);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
