/*
 * Shows locked records in a resizable popup dialog, and the composition container creates a fresh
 * one for each import. The constructor lays out the anchored list control and applies the
 * resizable style. InitializeForm first gives the list the dialog's button bar. Only if that works
 * does it switch to popup OK/Cancel mode, make the list primary, set the title and log the opening
 * under the locked-records area.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Client.Common.UserControls.Frame;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// This form is exported under "LockedRecordsView" with a new instance per import.
    /// </summary>
    [Export("LockedRecordsView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class LockedRecordsView : ViewDialogBase
    {
        #region Constructor

        public LockedRecordsView()
        {
            // Builds a 530x311 client area with the list filling most of it at 529x261.
            InitializeComponent();
            // The dialog is resizable, and the designer MinimumSize of 341x225 sets its lower
            // bound. The anchored list grows with it.
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // If the list setup fails, the method returns before mode, title or logging are
            // applied.
            IResult result = ucLockedRecords.Initialize(MainButtonBar);
            if (result.IsError) return result;

            // default mode
            SetOkCancelMode(OkCancelMode.PopupDialog);
            // The list becomes the dialog's primary control for the base class.
            SetPrimaryUserControl(ucLockedRecords);

            // The title is set first because the log call below reads Text.
            Text = "Locked Records";
            LogOpenCloseEvent(EventLogArea.LockedRecordsView, Text);

            // On this path result is the list's successful initialization result.
            return result;
        }

        #endregion Initialization

        #region Visual Studio generated Code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer container is disposed only on an explicit dispose and only when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer title is a placeholder that InitializeForm overwrites with "Locked
        /// Records".
        /// </summary>
        private void InitializeComponent()
        {
            this.ucLockedRecords = new prironor.Client.Common.UserControls.Frame.LockedRecordsUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(288, 273);
            // 
            // ucLockedRecords
            // 
            this.ucLockedRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucLockedRecords.Location = new System.Drawing.Point(0, 4);
            this.ucLockedRecords.Name = "ucLockedRecords";
            this.ucLockedRecords.Size = new System.Drawing.Size(529, 261);
            this.ucLockedRecords.TabIndex = 1;
            // 
            // LockedRecordsView
            // 
            this.ClientSize = new System.Drawing.Size(530, 311);
            this.Controls.Add(this.ucLockedRecords);
            this.MinimumSize = new System.Drawing.Size(341, 225);
            this.Name = "LockedRecordsView";
            this.Text = "LockedRecordsView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucLockedRecords, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private prironor.Client.Common.UserControls.Frame.LockedRecordsUserControl ucLockedRecords;

        #endregion
    }
}
