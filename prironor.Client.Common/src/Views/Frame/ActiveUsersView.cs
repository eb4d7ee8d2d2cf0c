/*
 * Hosts the active-users list control in a resizable popup dialog, and the composition container
 * builds a new one for each import. The constructor builds the designer layout and then applies
 * the resizable dialog style. InitializeForm overrides the base hook: it hands the dialog's button
 * bar to the list control, and only when that succeeds does it set popup OK/Cancel mode, make the
 * list the primary control, title the form and log the opening.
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
    /// This form is exported under "ActiveUsersView" with a new instance per import.
    /// </summary>
    [Export("ActiveUsersView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActiveUsersView : ViewDialogBase
    {
        #region Constructor

        public ActiveUsersView()
        {
            // Builds a 530x252 client area. The list is anchored on all four sides, so it follows
            // the dialog as it is resized.
            InitializeComponent();
            // Unlike the information dialogs, this one is resizable. The designer MinimumSize of
            // 302x226 limits how small it can get.
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // If the list setup fails, the method returns before mode, title or logging are
            // applied.
            IResult result = ucActiveUsers.Initialize(MainButtonBar);
            if (result.IsError) return result;

            // default mode
            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucActiveUsers);

            // The title is set first because the log call below reads Text.
            Text = "Active Users";
            LogOpenCloseEvent(EventLogArea.ChangePasswordMtnc, Text);

            // Here result is the list control's own non-error result, returned unchanged.
            return result;
        }

        #endregion Initialization

        #region Visual Studio generated Code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container only when it exists, then lets the base dialog release
        /// its resources.
        /// </summary>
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
            this.ucActiveUsers = new prironor.Client.Common.UserControls.Frame.ActiveUsersUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(288, 214);
            // 
            // ucActiveUsers
            // 
            this.ucActiveUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucActiveUsers.Location = new System.Drawing.Point(4, 3);
            this.ucActiveUsers.Name = "ucActiveUsers";
            this.ucActiveUsers.Size = new System.Drawing.Size(522, 202);
            this.ucActiveUsers.TabIndex = 1;
            // 
            // ActiveUsersView
            // 
            this.ClientSize = new System.Drawing.Size(530, 252);
            this.Controls.Add(this.ucActiveUsers);
            this.MinimumSize = new System.Drawing.Size(302, 226);
            this.Name = "ActiveUsersView";
            this.Text = "LockedRecordsView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucActiveUsers, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created in InitializeComponent and used later by InitializeForm.
        /// </summary>
        private prironor.Client.Common.UserControls.Frame.ActiveUsersUserControl ucActiveUsers;

        #endregion
    }
}
