/*
 * Exported to MEF as a Form under "ModifyDatabaseProfileView", with a new instance each time. The
 * dialog is fixed in size. InitializeForm checks the profile and passes both the profile and the
 * form's MainButtonBar to the hosted control, so that control works with the dialog's buttons.
 * After that it sets the title, the primary control and the popup mode, and logs the opening.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Frame;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// Dialog to change a hosted (remote) database profile from the login window. Save writes the
    /// profile and closes with OK.
    /// </summary>
    [Export("ModifyDatabaseProfileView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ModifyDatabaseProfileView : ViewDialogBase
    {
        public ModifyDatabaseProfileView()
        {
            InitializeComponent();

            ControlModService.SetFixedDialogView(this);

            // Set after the fixed-dialog setup, so closing this dialog does not save its window
            // state.
            SaveWindowStateOnClose = false;
        }

        /// <summary>
        /// Expects a ViewDataTDto&lt;DatabaseProfileDto&gt; holding the profile to change.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Both a wrong view-data type and a null profile inside the right wrapper are rejected
            // before the control is touched.
            if (!(viewDataParm is ViewDataTDto<DatabaseProfileDto> viewData) || viewData.Value == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // The control gets MainButtonBar as well as the profile. If initialization fails, its
            // error is returned and no title, mode or logging is set.
            var result = ucHosted.Initialize(viewData.Value, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            // The title comes from CommonStrings and must be set before LogOpenCloseEvent, which
            // logs Text.
            Text = CommonStrings.ModifyRemoteProfile;

            SetPrimaryUserControl(ucHosted);
            SetOkCancelMode(OkCancelMode.PopupDialog);
            LogOpenCloseEvent(EventLogArea.Frame, Text);

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucHosted = new prironor.Client.Common.UserControls.Frame.WelcomeHostedUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(346, 182);
            // 
            // ucHosted
            // 
            this.ucHosted.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucHosted.Location = new System.Drawing.Point(0, 0);
            this.ucHosted.Name = "ucHosted";
            this.ucHosted.Size = new System.Drawing.Size(578, 176);
            this.ucHosted.TabIndex = 1;
            // 
            // ModifyDatabaseProfileView
            // 
            this.ClientSize = new System.Drawing.Size(580, 214);
            this.Controls.Add(this.ucHosted);
            this.Name = "ModifyDatabaseProfileView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucHosted, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private WelcomeHostedUserControl ucHosted;
    }
}
