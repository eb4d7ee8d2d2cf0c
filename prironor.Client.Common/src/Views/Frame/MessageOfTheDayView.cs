/*
 * Exported to MEF as a Form under "MessageOfTheDayView", with a new instance for each request. The
 * constructor builds the layout and makes the dialog resizable. InitializeForm checks the view
 * data and hands it to the message control. Only if that succeeds does it set the title, the
 * primary control and the popup mode, and log the opening.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Frame;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Frame
{
    /// <summary>
    /// Shows the daily message set in the preferences after login, with only an OK button.
    /// </summary>
    [Export("MessageOfTheDayView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MessageOfTheDayView : ViewDialogBase
    {
        public MessageOfTheDayView()
        {
            InitializeComponent();

            ControlModService.SetResizableDialogView(this);
        }

        /// <summary>
        /// Expects a ViewDataTDto&lt;string&gt; holding the message.
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // A null or any other view-data type fails before anything is shown. A
            // ViewDataTDto<string> whose value is null still passes, unlike the database profile
            // dialog.
            if (!(viewDataParm is ViewDataTDto<string> viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // The control is initialized before the form is set up. On failure its error is
            // returned, and the title, mode and logging are all skipped.
            var result = ucMessage.Initialize(viewData);
            if (result.IsError)
            {
                return result;
            }

            Text = "Message of the Day";

            SetPrimaryUserControl(ucMessage);
            SetOkCancelMode(OkCancelMode.PopupDialog);
            // The log entry uses Text, so the title must be set before this call.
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
            this.ucMessage = new prironor.Client.Common.UserControls.Frame.MessageOfTheDayUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(150, 150);
            // 
            // ucMessage
            // 
            this.ucMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMessage.Location = new System.Drawing.Point(4, 4);
            this.ucMessage.Name = "ucMessage";
            this.ucMessage.Size = new System.Drawing.Size(376, 140);
            this.ucMessage.TabIndex = 1;
            // 
            // MessageOfTheDayView
            // 
            this.ClientSize = new System.Drawing.Size(384, 184);
            this.Controls.Add(this.ucMessage);
            this.MinimumSize = new System.Drawing.Size(280, 180);
            this.Name = "MessageOfTheDayView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucMessage, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private MessageOfTheDayUserControl ucMessage;
    }
}
