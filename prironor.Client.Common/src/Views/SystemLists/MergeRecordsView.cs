/*
 * Dialog for choosing which entry to keep in a merge. InitializeForm checks that the view data is
 * a ViewDataMergeDto and hands it, with the button bar, to the merge control. Only when that
 * succeeds does it set popup-dialog buttons, the primary control, the title and an open event in
 * the List log area.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.SystemLists
{
    /// <summary>
    /// This form is exported under "MergeRecordsView" with a new instance per import. It lists the
    /// entries chosen for a merge (ViewDataMergeDto) and closes with OK once the one to keep is
    /// picked; the choice is written into the view data the caller reads.
    /// </summary>
    [Export("MergeRecordsView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MergeRecordsView : ViewDialogBase
    {
        #region Constructor

        public MergeRecordsView()
        {
            // Must run before InitializeForm uses ucMerge, which it creates.
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Null or any other view data type fails the pattern match and returns an
            // invalid-argument error before the control is touched.
            if (!(viewDataParm is ViewDataMergeDto viewData))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // The merge control takes the view data first and the button bar second.
            IResult result = ucMerge.Initialize(viewData, MainButtonBar);
            if (result.IsError) return result;

            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucMerge);

            Text = "Merge - Choose the Entry to Keep";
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

        /// <summary>
        /// The anchored merge control fills a 278x283 area above the button bar at y 292 and keeps
        /// its margins as the dialog resizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucMerge = new prironor.Client.Common.UserControls.SystemLists.MergeRecordUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(52, 292);
            // 
            // ucMerge
            // 
            this.ucMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMerge.Location = new System.Drawing.Point(2, 3);
            this.ucMerge.Name = "ucMerge";
            this.ucMerge.Size = new System.Drawing.Size(278, 283);
            this.ucMerge.TabIndex = 1;
            // 
            // MergeRecordsView
            // 
            this.ClientSize = new System.Drawing.Size(284, 324);
            this.Controls.Add(this.ucMerge);
            this.MinimumSize = new System.Drawing.Size(292, 300);
            this.Name = "MergeRecordsView";
            this.Text = "MergeRecordsView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMerge, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private prironor.Client.Common.UserControls.SystemLists.MergeRecordUserControl ucMerge;

        #endregion
    }
}
