using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Client.Common.UserControls.SystemLists;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.SystemLists
{
    /// <summary>
    /// This form is exported under "SystemListsView" (Lists on the Home tab) with a new instance per
    /// import: the tree of system lists on the left, the chosen list's editor on the right. The
    /// dialog stays open after a save or a cancel, as the list screens do.
    /// </summary>
    [Export("SystemListsView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SystemListsView : ViewDialogBase
    {
        #region Constructor

        public SystemListsView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The lists control takes the button bar, whose Save it enables for the list editor.
            IResult result = ucSystemLists.Initialize(MainButtonBar);
            if (result.IsError) return result;

            SetOkCancelMode(OkCancelMode.ListMaintView);
            SetPrimaryUserControl(ucSystemLists);

            // The title is set first because the log call below reads Text.
            Text = "System Lists";
            LogOpenCloseEvent(EventLogArea.List, Text);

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
            this.ucSystemLists = new prironor.Client.Common.UserControls.SystemLists.SystemListsUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(716, 522);
            // 
            // ucSystemLists
            // 
            this.ucSystemLists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSystemLists.Location = new System.Drawing.Point(2, 3);
            this.ucSystemLists.Name = "ucSystemLists";
            this.ucSystemLists.Size = new System.Drawing.Size(946, 512);
            this.ucSystemLists.TabIndex = 1;
            // 
            // SystemListsView
            // 
            this.ClientSize = new System.Drawing.Size(950, 554);
            this.Controls.Add(this.ucSystemLists);
            this.MinimumSize = new System.Drawing.Size(760, 450);
            this.Name = "SystemListsView";
            this.Text = "SystemListsView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucSystemLists, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private SystemListsUserControl ucSystemLists;

        #endregion
    }
}
