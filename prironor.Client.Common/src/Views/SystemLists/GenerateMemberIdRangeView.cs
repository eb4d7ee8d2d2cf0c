/*
 * Shows a fixed-size popup dialog holding one range control, which edits the MemberIdRangeDto
 * carried in the view data. The constructor builds the layout and applies the fixed-dialog
 * settings. InitializeForm hands the button bar and the DTO to the range control, switches to
 * popup OK/Cancel mode, makes the control primary, and then titles the form and logs the event.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.SystemLists
{
    /// <summary>
    /// This form is exported under "GenerateMemberIdRangeView" with a new instance per import. It
    /// edits the range DTO its caller passes (ViewDataTDto of MemberIdRangeDto) and closes with OK
    /// once the range is valid.
    /// </summary>
    [Export("GenerateMemberIdRangeView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GenerateMemberIdRangeView : ViewDialogBase
    {
        #region Constructor

        public GenerateMemberIdRangeView()
        {
            InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        #endregion Constructor

        #region Initialization

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Null or differently typed view data fails the pattern match and yields an
            // invalid-argument error.
            if (!(viewDataParm is ViewDataTDto<MemberIdRangeDto> viewData))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // If the range control fails, OK/Cancel mode and the primary control are never set and
            // its error is returned unchanged.
            IResult result = ucRange.Initialize(MainButtonBar, viewData.Value);
            if (result.IsError) return result;

            // Popup OK/Cancel mode is set only after the range control has accepted the button
            // bar.
            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucRange);

            // The title is set first because the log call below reads Text.
            Text = "Generate Member IDs";
            LogOpenCloseEvent(EventLogArea.List, Text);

            // Unlike the list views, this returns the range control's own non-error result rather
            // than a new Ok.
            return result;
        }

        #endregion Initialization

        #region Visual Studio generated Code

        /// <summary>
        /// InitializeComponent never assigns this field, so the null check in Dispose is what
        /// guards it.
        /// </summary>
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
            this.ucRange = new prironor.Client.Common.UserControls.SystemLists.GenerateMemberIdRangeUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(40, 76);
            // 
            // ucRange
            // 
            this.ucRange.Location = new System.Drawing.Point(2, 3);
            this.ucRange.Name = "ucRange";
            this.ucRange.Size = new System.Drawing.Size(265, 64);
            this.ucRange.TabIndex = 1;
            // 
            // GenerateMemberIdRangeView
            // 
            this.ClientSize = new System.Drawing.Size(276, 108);
            this.Controls.Add(this.ucRange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GenerateMemberIdRangeView";
            this.Text = "GenerateMemberIdRangeView";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucRange, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This is the single hosted control; it is made primary and owns editing of the range DTO.
        /// </summary>
        private prironor.Client.Common.UserControls.SystemLists.GenerateMemberIdRangeUserControl ucRange;

        #endregion
    }
}
