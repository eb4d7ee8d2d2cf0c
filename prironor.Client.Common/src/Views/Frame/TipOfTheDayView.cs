/*
 * A Tip of the Day dialog that hands all tip content, navigation and saving to the embedded ucMain
 * user control. The constructor builds the designer layout, makes the dialog resizable and hooks
 * Closing. InitializeForm initializes ucMain first and stops on error. Only after that succeeds
 * does it set the popup OK/Cancel mode, the title, the open/close logging and the Previous/Next
 * buttons. Closing the dialog saves ucMain's changes.
 */
namespace prironor.Client.Common.Views.Frame
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Services;

    /// <summary>
    /// MEF exports this form as "TipOfTheDayView". With NonShared, each import builds a new dialog.
    /// </summary>
    [Export("TipOfTheDayView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TipOfTheDayView : ViewDialogBase
    {
        public TipOfTheDayView()
        {
            // This must run first, because it creates ucMain and both buttons, which every later
            // step uses.
            InitializeComponent();

            ControlModService.SetResizableDialogView(this);

            // Subscribed once per instance in the constructor, so changes are saved on every close
            // of this dialog.
            Closing += TipOfTheDayView_Closing;
        }

        /// <summary>
        /// A failure from ucMain is returned before any mode, title, logging or button setup
        /// happens. On success the same result object is returned.
        /// </summary>
        protected override IResult InitializeForm( 
            object sender,
            EventArgs eventArgs,
            ViewDataDto viewDataParm )
        {
            IResult result = ucMain.Initialize();

            if ( result.IsError )
            {
                return result;
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);

            SetPrimaryUserControl(ucMain);

            Text = "Tip of the Day";

            // The title is set on the line above because the log entry uses Text.
            LogOpenCloseEvent(prironor.Enum.EventLogArea.Deposits, Text);

            // Button setup runs only after a successful initialization. If ucMain fails, the
            // buttons keep their designer images and have no click handlers.
            SetupButtons();

            return result;
        }

        /// <summary>
        /// Set Button images.
        /// </summary>
        private void SetupButtons()
        {
            // Replaces the images and empty tooltips that the designer assigned to both buttons.
            btnPrevious.Image = prironor.Resources.Images.ButtonMoveLeft24;

            btnPrevious.ToolTipText = "Previous Tip";

            // The buttons hold no tip state, so each click only asks ucMain to move.
            btnPrevious.ClickSecure += ( sender, args ) => ucMain.Previous();

            btnNext.Image = prironor.Resources.Images.ButtonMoveRight24;
            btnNext.ToolTipText = "Next Tip";
            btnNext.ClickSecure += ( sender, args ) => ucMain.Next();
        }

        /// <summary>
        /// Saves ucMain's changes on close and never sets e.Cancel, so saving cannot stop the
        /// dialog from closing.
        /// </summary>
        private void TipOfTheDayView_Closing( object sender, CancelEventArgs e )
        {
            // The null-conditional skips saving if ucMain is null.
            ucMain?.SaveChanges();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, and the base class is
            // always given the chance to clean up.
            if (disposing && ( components != null ))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TipOfTheDayView));
            btnNext = new prironor.Shared.CustomControls.MtImageButton();
            btnPrevious = new prironor.Shared.CustomControls.MtImageButton();
            ucMain = new prironor.Client.Common.UserControls.Frame.TipOfTheDayUserControl();
            ((System.ComponentModel.ISupportInitialize)btnNext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnPrevious).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // MainButtonBar
            // 
            MainButtonBar.Location = new System.Drawing.Point(132, 207);
            // 
            // btnNext
            // 
            btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            btnNext.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnNext.Image = (System.Drawing.Image)resources.GetObject("btnNext.Image");
            btnNext.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnNext.Location = new System.Drawing.Point(34, 202);
            btnNext.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnNext.Name = "btnNext";
            btnNext.RootElement.EnableBorderHighlight = false;
            btnNext.RootElement.EnableFocusBorder = false;
            btnNext.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            btnNext.Size = new System.Drawing.Size(29, 29);
            btnNext.TabIndex = 3;
            btnNext.ThemeName = "ControlDefault";
            btnNext.ToolTipText = "";
            // 
            // btnPrevious
            // 
            btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPrevious.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnPrevious.Image = (System.Drawing.Image)resources.GetObject("btnPrevious.Image");
            btnPrevious.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnPrevious.Location = new System.Drawing.Point(3, 202);
            btnPrevious.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.RootElement.EnableBorderHighlight = false;
            btnPrevious.RootElement.EnableFocusBorder = false;
            btnPrevious.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            btnPrevious.Size = new System.Drawing.Size(29, 29);
            btnPrevious.TabIndex = 2;
            btnPrevious.ThemeName = "ControlDefault";
            btnPrevious.ToolTipText = "";
            // 
            // ucMain
            // 
            ucMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ucMain.Location = new System.Drawing.Point(3, 4);
            ucMain.Name = "ucMain";
            ucMain.Size = new System.Drawing.Size(370, 193);
            ucMain.TabIndex = 4;
            // 
            // TipOfTheDayView
            // 
            ClientSize = new System.Drawing.Size(374, 241);
            Controls.Add(ucMain);
            Controls.Add(btnNext);
            Controls.Add(btnPrevious);
            MinimumSize = new System.Drawing.Size(250, 195);
            Name = "TipOfTheDayView";
            Text = "";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(btnPrevious, 0);
            Controls.SetChildIndex(btnNext, 0);
            Controls.SetChildIndex(ucMain, 0);
            ((System.ComponentModel.ISupportInitialize)btnNext).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnPrevious).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private prironor.Shared.CustomControls.MtImageButton btnPrevious;
        private prironor.Shared.CustomControls.MtImageButton btnNext;
        /// <summary>
        /// This control is the only holder of tip content, and initialization, navigation and
        /// saving all go through it.
        /// </summary>
        private prironor.Client.Common.UserControls.Frame.TipOfTheDayUserControl ucMain;
    }
}
