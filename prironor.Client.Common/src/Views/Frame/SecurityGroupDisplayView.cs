/*
 * Dialog that shows security rules read only through a user control. The constructor builds the
 * layout and applies the resizable-dialog setup. InitializeForm chooses which rules to load from
 * the view data, then sets close-only buttons, the primary control, the title and an open event in
 * the Security log area.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// This form is exported under "SecurityGroupDisplayView" with a new instance per import. Opened
    /// from the Home tab it shows the current user's rules; opened from the users screen with a
    /// security group id (ViewDataTDto of int) it shows that group's rules.
    /// </summary>
    [Export("SecurityGroupDisplayView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SecurityGroupDisplayView : ViewDialogBase
    {
        #region Constructor

        public SecurityGroupDisplayView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        /// <summary>
        /// A ViewDataTDto&lt;int&gt; with Value 7 loads group 7; null or any other view data type
        /// fails the type test and falls to the parameterless Initialize.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The rules shown are read only, so the display returns before mode, title or logging
            // are applied when it cannot load them.
            IResult result = viewDataParm is ViewDataTDto<int> groupData
                ? ucSecurityDisplay.Initialize(groupData.Value)
                : ucSecurityDisplay.Initialize();
            if (result.IsError) return result;

            SetOkCancelMode(OkCancelMode.CloseOnly);
            SetPrimaryUserControl(ucSecurityDisplay);

            // Set before logging, since the log entry is given Text.
            Text = "Security Settings";
            LogOpenCloseEvent(EventLogArea.Security, Text);

            return result;
        }

        #endregion Initialization

        #region Visual Studio generated Code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control is anchored on all sides and laid out above the button bar at y 412, so it
        /// resizes with the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSecurityDisplay = new prironor.Client.Common.UserControls.Frame.SecurityGroupDisplayUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(264, 412);
            // 
            // ucSecurityDisplay
            // 
            this.ucSecurityDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSecurityDisplay.Location = new System.Drawing.Point(2, 3);
            this.ucSecurityDisplay.Name = "ucSecurityDisplay";
            this.ucSecurityDisplay.Size = new System.Drawing.Size(490, 400);
            this.ucSecurityDisplay.TabIndex = 1;
            // 
            // SecurityGroupDisplayView
            // 
            this.ClientSize = new System.Drawing.Size(494, 444);
            this.Controls.Add(this.ucSecurityDisplay);
            this.MinimumSize = new System.Drawing.Size(420, 300);
            this.Name = "SecurityGroupDisplayView";
            this.Text = "SecurityGroupDisplayView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucSecurityDisplay, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private prironor.Client.Common.UserControls.Frame.SecurityGroupDisplayUserControl ucSecurityDisplay;

        #endregion
    }
}
