using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Frame;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// First-run window, shown when there is no database profile: create or restore a database,
    /// or set up a hosted profile. The user control closes it with OK once a profile is ready;
    /// closing it otherwise gives Cancel.
    /// </summary>
    [Export("WelcomeView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class WelcomeView : ViewBase
    {
        #region Constructor

        public WelcomeView()
        {
            InitializeComponent();

            ControlModService.SetFixedDialogView(this);

            SaveWindowStateOnClose = false;
        }

        #endregion Constructor

        #region Protected

        /// <summary>
        /// Expects a ViewDataWelcomeDto; the completed profile is written back into it.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            if (!(viewDataParm is ViewDataWelcomeDto viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            Text = "Welcome to " + ApplicationService.ApplicationName;

            return ucWelcome.Initialize(viewData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucWelcome = new prironor.Client.Common.UserControls.Frame.WelcomeUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ucWelcome
            // 
            this.ucWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWelcome.Location = new System.Drawing.Point(0, 0);
            this.ucWelcome.Name = "ucWelcome";
            this.ucWelcome.Size = new System.Drawing.Size(645, 501);
            this.ucWelcome.TabIndex = 0;
            // 
            // WelcomeView
            // 
            this.ClientSize = new System.Drawing.Size(645, 501);
            this.Controls.Add(this.ucWelcome);
            this.Name = "WelcomeView";
            this.Text = "Welcome";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private WelcomeUserControl ucWelcome;
    }
}
