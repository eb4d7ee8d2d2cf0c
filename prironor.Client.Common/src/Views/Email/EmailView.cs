/*
 * Resizable send-email window with three tabbed pages: addresses, message and attachments.
 * InitializeForm reads the recipient list and workspace type from the view data and builds one
 * EmailContainer. It passes that same instance to all three page controls, so they share its
 * state. Address and attachment count changes arrive through the messenger and show in the tab
 * captions. Once the form is displayed, if any recipient is flagged as an error, the addresses
 * page opens with a notice.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Client.Common.Helpers;

namespace prironor.Client.Common.Views.Email
{
    [Export("EmailView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EmailView : ViewBase
    {
        /// <summary>
        /// Set from the first view data argument; it is only passed on to the email container.
        /// </summary>
        private WorkspaceTypeEnum _workspaceType;
        /// <summary>
        /// Created in InitializeForm; EmailView_OnFormDisplayed reads its RecipientList, so it
        /// depends on InitializeForm having reached the container step.
        /// </summary>
        private IEmailContainer _emailContainer;

        public EmailView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);

            PageView.ViewMode = PageViewMode.Strip;
            PageView.ViewElement.Padding = new Padding(0);
            PageView.ViewElement.BackColor = System.Drawing.Color.Transparent;

            OnFormDisplayed += EmailView_OnFormDisplayed;
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var viewdata = viewDataParm as ViewDataTDto<System.Collections.Generic.IEnumerable<EmailRecipientDto>>;
            if (viewdata is null) return new AppErrorInvalidArg(Name, "Invalid IEnumerable. Should be EmailREcipientDto");
            // CheckArgs must accept the args against WorkspaceTypeEnum before Args[0] is cast to
            // it.
            if (!CheckArgs(viewdata.Args, typeof(WorkspaceTypeEnum))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            _workspaceType = (WorkspaceTypeEnum)viewdata.Args[0];

            // Get service references
            var dataService = MefService.GetExportedValue<IDataService>();
            var exceptionService = MefService.GetExportedValue<IExceptionService>();

            // Create new email container
            var recipientList = viewdata.Value != null ? viewdata.Value.ToList() : new System.Collections.Generic.List<EmailRecipientDto>();
            Log.Debug("Loading email container...");
            // A null Value gives an empty recipient list, so the container is never built from
            // null.
            _emailContainer = new EmailContainer(recipientList, _workspaceType, dataService, exceptionService);

            Log.Debug("Setting up address page...");
            // The pages are set up in order, and the first error returns at once. Later pages, the
            // buttons and the open log event are then left unset.
            var result = SetupAddressPage();
            if (result.IsError)
            {
                return result;
            }

            Log.Debug("Setting up message page...");
            result = SetupMessagePage();
            if (result.IsError)
            {
                return result;
            }

            Log.Debug("Setting up attachment page...");
            result = SetupAttachmentPage();
            if (result.IsError)
            {
                return result;
            }

            PageView.DefaultPage = pgMessage;

            Log.Debug("Setting up actions...");
            SetupButtons();

            // Log open event
            LogOpenCloseEvent(EventLogArea.ServerProcess, Text);

            Log.Debug("Done...");
            return new Ok();
        }

        private void SetupButtons()
        {
            btnSentMail.ToolTipText =
                "Open the list of all sent email messages for viewing or reloading as a new message.";

            // The designer gives this button DialogResult.Cancel, which would close the dialog
            // (under Mono as soon as the button sets it, before the sent-mail list opens);
            // resetting it to None keeps it open after the sent-mail list is shown.
            btnSentMail.DialogResult = DialogResult.None;
            void goSentMail(object o, EventArgs e)
            {
                ucMessage.OpenSentMail();
                // Also clears the form's own DialogResult after the sent-mail list opens, so the
                // dialog stays up.
                DialogResult = DialogResult.None;
            }
            btnSentMail.Click += goSentMail;

            // Close is called directly on click, in addition to the button's designer-set
            // DialogResult.Cancel.
            void goClose(object o, EventArgs e) => Close();
            btnClose.Click += goClose;
        }

        private IResult SetupAddressPage()
        {
            pgAddresses.Text = MenuTextEnum.EmailAddress.Text;
            pgAddresses.ToolTipText = MenuTextEnum.EmailAddress.ToolTip;

            var result = ucAddresses.Initialize(_emailContainer);
            if (result.IsError) return result;

            Messenger.Default.Register<EmailAddressCountChangedMessage>(this, ProcessEmailAddressCountChangedMessage);
            // Runs after the handler is registered, so any count message it sends already reaches
            // ProcessEmailAddressCountChangedMessage.
            ucAddresses.RefreshAddressCount();

            return new Ok();
        }

        private void ProcessEmailAddressCountChangedMessage(EmailAddressCountChangedMessage msg)
        {
            // With a count of 3, the caption becomes the EmailAddress menu text followed by "
            // (3)". Each message replaces the base text set in SetupAddressPage.
            pgAddresses.Text = $"{MenuTextEnum.EmailAddress.Text} ({msg.Count})";
        }

        private IResult SetupMessagePage()
        {
            pgMessage.Text = MenuTextEnum.EmailMessage.Text;
            pgMessage.ToolTipText = MenuTextEnum.EmailMessage.ToolTip;

            // Unlike the other pages, the message control receives the container inside an object
            // array.
            return ucMessage.Initialize(new object[] { _emailContainer });
        }

        private IResult SetupAttachmentPage()
        {
            pgAttachments.Text = MenuTextEnum.EmailAttachments.Text;
            pgAttachments.ToolTipText = MenuTextEnum.EmailAttachments.ToolTip;

            var result = ucAttachments.Initialize(_emailContainer);
            if (result.IsError) return result;

            // No refresh follows here, so the attachments caption keeps its plain text until the
            // first count message arrives.
            Messenger.Default.Register<EmailAttachmentCountChangedMessage>(this, ProcessEmailAttachmentCountChangedMessage);

            return new Ok();
        }

        private void ProcessEmailAttachmentCountChangedMessage(EmailAttachmentCountChangedMessage msg)
        {
            pgAttachments.Text = $"{MenuTextEnum.EmailAttachments.Text} ({msg.Count})";
        }

        private void EmailView_OnFormDisplayed(object sender, EventArgs e)
        {
            // Checked when the form is shown. Flagged recipients are not removed here; they are
            // only reported, by switching to the addresses page and sending one OK notification.
            if (_emailContainer.RecipientList.Any(p => p.IsError))
            {
                PageView.SelectedPage = pgAddresses;
                Messenger.Default.Send(new NotificationOkMessage("One or more email receipient addresses are marked as invalid. These addresses will not be used and should be corrected or removed."));
            }
        }
    }
}
