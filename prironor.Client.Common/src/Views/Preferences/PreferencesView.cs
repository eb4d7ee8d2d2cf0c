using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Client.Common.UserControls.Preferences;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Preferences
{
    /// <summary>
    /// This form is exported under "PreferencesView" (Preferences on the Home tab) with a new
    /// instance per import: the preference categories on the left, the chosen preference's editor
    /// on the right. The dialog stays open after a save or a cancel, so more than one preference
    /// can be changed.
    /// </summary>
    [Export("PreferencesView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PreferencesView : ViewDialogBase
    {
        #region Constructor

        public PreferencesView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The preferences control takes the button bar, whose Save it enables while a preference is changed.
            IResult result = ucPreferences.Initialize(MainButtonBar);
            if (result.IsError) return result;

            SetOkCancelMode(OkCancelMode.ListMaintView);
            SetPrimaryUserControl(ucPreferences);

            // The title is set first because the log call below reads Text.
            Text = "Preferences";
            LogOpenCloseEvent(EventLogArea.Miscellaneous, Text);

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

        private void InitializeComponent()
        {
            this.ucPreferences = new prironor.Client.Common.UserControls.Preferences.PreferencesUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(516, 515);
            // 
            // ucPreferences
            // 
            this.ucPreferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucPreferences.Location = new System.Drawing.Point(2, 3);
            this.ucPreferences.Name = "ucPreferences";
            this.ucPreferences.Size = new System.Drawing.Size(746, 505);
            this.ucPreferences.TabIndex = 1;
            // 
            // SystemListsView
            // 
            this.ClientSize = new System.Drawing.Size(750, 547);
            this.Controls.Add(this.ucPreferences);
            this.MinimumSize = new System.Drawing.Size(600, 420);
            this.Name = "PreferencesView";
            this.Text = "PreferencesView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucPreferences, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private PreferencesUserControl ucPreferences;

        #endregion
    }
}
