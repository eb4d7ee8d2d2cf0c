/*
 * Two front desk dialog forms, each exported for composition under its own string contract and
 * hosting one user control. InitializeForm initializes that control first and returns its result
 * unchanged if it is an error. Only on success does it make the control primary, set popup
 * OK/Cancel mode and the title, and log the open event. The settings dialog also requires typed
 * settings view data, keeps it, and hands it to its control along with the dialog's MainButtonBar.
 * The log dialog is resizable down to a minimum size; the settings dialog has a fixed border.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;
using prironor.Client.Activities.UserControls.FrontDesk;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Activities.FrontDesk;

//---------------------------------------------------------------------------------------------------------------------
//  UnattendedNotFoundLogView
//---------------------------------------------------------------------------------------------------------------------
namespace prironor.Client.Activities.Views
{
    #region UnattendedNotFoundLogView
    
    /// <summary>
    /// NonShared gives every import a new form instance, so no dialog state carries over from one
    /// opening to the next.
    /// </summary>
    [Export("UnattendedNotFoundLogView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class UnattendedNotFoundLogView : ViewDialogBase
    {
        #region Declarations & Constructors
        public UnattendedNotFoundLogView()
        {
            InitializeComponent();
            // Resizing works with ucMain's anchor on all four sides, so the control stretches with
            // the window; MinimumSize of 384x221 limits shrinking.
            ControlModService.SetResizableDialogView(this);
        }
        #endregion
        #region Implementation

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // On error nothing below runs, so a dialog whose control failed to initialize gets no
            // title and logs no open event.
            var initResult = ucMain.Initialize();
            if (initResult.IsError)
            {
                return initResult;
            }
            // Set the primary user control
            SetPrimaryUserControl(ucMain);
            // Set the OK/Cancel mode
            SetOkCancelMode(OkCancelMode.PopupDialog);
            // Set the dialog text
            Text = "Not Found Log";

            // Log the event
            LogOpenCloseEvent(EventLogArea.FrontDesk, Text);

            // OK
            return new Ok();
        }

        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps this from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer
        private System.ComponentModel.IContainer components;

        private UnattendedNotFoundLogUserControl ucMain;

        private void InitializeComponent()
        {
            this.ucMain = new prironor.Client.Activities.UserControls.FrontDesk.UnattendedNotFoundLogUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(406, 223);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ucMain.Location = new System.Drawing.Point(6, 9);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new System.Drawing.Size(639, 202);
            this.ucMain.TabIndex = 2;
            // 
            // UnattendedNotFoundLogView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(648, 261);
            this.Controls.Add(this.ucMain);
            this.MinimumSize = new System.Drawing.Size(384, 221);
            this.Name = "UnattendedNotFoundLogView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}

//---------------------------------------------------------------------------------------------------------------------
//  UnattendedSettingsView
//---------------------------------------------------------------------------------------------------------------------
namespace prironor.Client.Activities.Views
{
    #region UnattendedSettingsView
    
    [Export("UnattendedSettingsView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class UnattendedSettingsView : ViewDialogBase
    {
        #region Fields & Properties
        /// <summary>
        /// Assigned only after the type check in InitializeForm passes.
        /// </summary>
        private ViewDataTDto<UnattendedModeSettingsDto> _viewData;
        #endregion
        #region Declarations & Constructors
        public UnattendedSettingsView()
        {
            InitializeComponent();
            // Matches the FixedDialog border set in InitializeComponent.
            ControlModService.SetFixedDialogView(this);
        }
        #endregion
        #region Implementation
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Validate the View Data
            var viewData = viewDataParm as ViewDataTDto<UnattendedModeSettingsDto>;
            // The as-cast yields null both for a null argument and for view data of any other
            // type, and both are rejected before the control is touched.
            if (viewData == null)
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            _viewData = viewData;
            // Initialize the user control
            var initResult = ucMain.Initialize(_viewData, MainButtonBar);
            if (initResult.IsError)
            {
                return initResult;
            }
            // Set the primary user control
            SetPrimaryUserControl(ucMain);
            // Set the OK/Cancel mode
            SetOkCancelMode(OkCancelMode.PopupDialog);
            // Set the dialog text
            Text = "Options";

            // Log the event
            LogOpenCloseEvent(EventLogArea.FrontDesk, Text);

            // OK
            return new Ok();
        }
        #endregion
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
        #region Designer
        private System.ComponentModel.IContainer components;

        private UnattendedSettingsUserControl ucMain;

        private void InitializeComponent()
        {
            this.ucMain = new prironor.Client.Activities.UserControls.FrontDesk.UnattendedSettingsUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(298, 376);
            // 
            // ucMain
            // 
            this.ucMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ucMain.Location = new System.Drawing.Point(5, 9);
            this.ucMain.Name = "ucMain";
            this.ucMain.Size = new System.Drawing.Size(535, 355);
            this.ucMain.TabIndex = 2;
            // 
            // UnattendedSettingsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(540, 414);
            this.Controls.Add(this.ucMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "UnattendedSettingsView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
