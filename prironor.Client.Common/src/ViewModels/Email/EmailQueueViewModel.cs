/*
 * Backs an email queue screen with two grids: the queues, and the messages in the selected queue.
 * Grid selection events arrive through ListSelectionChanged, which sets the selected queue and
 * messages and then raises the enable flags for the play, stop and delete buttons. Queue actions
 * go through ISendMailService and DataSvc. Stopping runs on a worker task that sends each UI
 * change back through ParentControl.ChangeUiThread, and it is bracketed by OnQueueStopping and
 * OnQueueStopped. Unsent or selected messages can be turned into recipients for a new email opened
 * in the EmailView dialog.
 */
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace prironor.Client.Common.ViewModels.Email
{
    public class EmailQueueViewModel : MtViewModelBase
    {
        private BindingList<EmailQueueViewDto> _emailQueueList;
        private EmailQueueViewDto _selectedEmailQueue;
        private BindingList<EmailQueueViewMessageDto> _messageList;
        private EmailQueueViewMessageDto _selectedMessage;
        private bool _isIncludeSent;
        private readonly ICancelTokenService _cancelTokenSvc;
        private readonly ISendMailService _sendMailSvc;

        public EmailQueueViewModel(VmServicePkg svcPkg, ISendMailService sendMailSvc, ICancelTokenService cancelTokenSvc) : base(svcPkg)
        {
            _sendMailSvc = sendMailSvc;
            _cancelTokenSvc = cancelTokenSvc;
        }

        public event EventHandler OnQueueStopping;
        public event EventHandler OnQueueStopped;

        /// <summary>
        /// A queue can be started only when its status is Deferred; a Stopping queue or no
        /// selection gives false.
        /// </summary>
        public bool IsPlayEnabled
        {
            get
            {
                if (SelectedEmailQueue?.EmailQueueStatusId == (int)EmailQueueStatus.Stopping)
                {
                    return false;
                }

                return SelectedEmailQueue?.EmailQueueStatusId == (int)EmailQueueStatus.Deferred;
            }
        }

        /// <summary>
        /// Set while a stop waits on the sending service; it disables the stop button meanwhile.
        /// </summary>
        public bool IsCancelInProgress { get; set; }

        public bool IsStopEnabled => !this.IsCancelInProgress
                                     && SelectedEmailQueue?.EmailQueueStatusId == (int)EmailQueueStatus.Sending;

        public bool IsDeleteQueueEnabled => this.SelectedEmailQueue != null;

        /// <summary>
        /// A null SelectedMessages, as after the queue selection is cleared, makes the comparison
        /// false.
        /// </summary>
        public bool IsDeleteMessagesEnabled => SelectedMessages?.Count > 0;

        public BindingList<EmailQueueViewDto> EmailQueueList
        {
            get => _emailQueueList;
            set => SetValue(ref _emailQueueList, value);
        }

        public EmailQueueViewDto SelectedEmailQueue
        {
            get => _selectedEmailQueue;
            set
            {
                SetValue(ref _selectedEmailQueue, value);
            }
        }

        public BindingList<EmailQueueViewMessageDto> MessageList
        {
            get => _messageList;
            set => SetValue(ref _messageList, value);
        }

        /// <summary>
        /// Rebuilt from the grid rows on each selection change; SelectedMessage is set only when
        /// this list holds exactly one item.
        /// </summary>
        public List<EmailQueueViewMessageDto> SelectedMessages { get; private set; }

        public EmailQueueViewMessageDto SelectedMessage
        {
            get => _selectedMessage;
            set => SetValue(ref _selectedMessage, value);
        }

        public bool IsIncludeSent
        {
            get => _isIncludeSent;
            set => SetValue(ref _isIncludeSent, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            SetupLists();

            return new Ok();
        }

        public void DeleteSelectedQueue()
        {
            if (this.SelectedEmailQueue is null)
            {
                return;
            }

            using (WaitCursor.Create())
            {
                // A queue that is still sending gets its own confirmation prompt. Declining either
                // prompt leaves everything as it was.
                if (this.SelectedEmailQueue.EmailQueueStatusId is (int)EmailQueueStatus.Sending)
                {
                    if (!this.InputSvc.DeleteActiveEmailQueue())
                    {
                        return;
                    }
                }
                else if (!this.InputSvc.DeleteRecord())
                {
                    return;
                }

                // When the service does not delete the queue, the selection and the lists are left
                // unchanged.
                if (!_sendMailSvc.DeleteQueue(this.SelectedEmailQueue))
                {
                    return;
                }

                // Cleared before the refresh so RefreshQueues does not try to reselect the deleted
                // queue and falls back to the first row.
                this.SelectedEmailQueue = null;

                RefreshQueues();
            }
        }

        public void DeleteSelectedMessages()
        {
            if (SelectedMessages.Count == 0)
            {
                return;
            }

            // The user confirms once for the whole count, such as 3 for three selected rows.
            if (!this.InputSvc.DeleteRecords(SelectedMessages.Count))
            {
                return;
            }

            using (WaitCursor.Create())
            {
                foreach (EmailQueueViewMessageDto item in SelectedMessages)
                {
                    // Messages are deleted one at a time. The first failure is reported and stops
                    // the loop, so earlier deletions stand and the message grid is not refreshed.
                    IResult result = this.DataSvc.Delete(item);
                    if (result.IsError)
                    {
                        this.ExceptionSvc.HandleErrorResult(result);
                        return;
                    }
                }

                RefreshMessages();
            }
        }

        public void RefreshQueues()
        {
            // The message grid is emptied because the reloaded queue list may no longer hold the
            // queue those messages belonged to; RefreshMessages reloads it separately.
            this.MessageList = new BindingList<EmailQueueViewMessageDto>();
            // A QueueId of 0, or no selection, means there is nothing to reselect.
            int currentQueueId = this.SelectedEmailQueue?.QueueId ?? 0;

            this.EmailQueueList = this.DataSvc.GetCollection<EmailQueueViewDto>();
            if (currentQueueId > 0)
            {
                this.SelectedEmailQueue = this.EmailQueueList.FirstOrDefault(p => p.QueueId == currentQueueId);
            }
            // If queue 7 was selected and is gone after the reload, the first queue is selected
            // instead, or null when the list is empty.
            if (this.SelectedEmailQueue is null)
            {
                this.SelectedEmailQueue = this.EmailQueueList.FirstOrDefault();
            }
        }

        public void RefreshMessages()
        {
            using (WaitCursor.Create())
            {
                GetQueueMessages(this.SelectedEmailQueue);
            }
        }

        /// <summary>
        ///     required to update things correctly while edit is pending
        /// </summary>
        public void ListSelectionChanged(EmailQueueGridType gridType, GridViewSelectedRowsCollection selectedRows)
        {
            if (gridType == EmailQueueGridType.Messages)
            {
                // A row whose bound item is not a message DTO is added as null.
                SelectedMessages = new List<EmailQueueViewMessageDto>();
                foreach (GridViewRowInfo gridRow in selectedRows)
                {
                    SelectedMessages.Add(gridRow.DataBoundItem as EmailQueueViewMessageDto);
                }

                if (SelectedMessages.Count is 1)
                {
                    SelectedMessage = SelectedMessages[0];
                }
                else
                {
                    SelectedMessage = null;
                }
            }
            else if (gridType == EmailQueueGridType.Queues)
            {
                // Only the first selected queue row counts. With no row, the queue selection, the
                // message and the message list are all cleared.
                GridViewRowInfo gridRow = selectedRows.FirstOrDefault();
                if (gridRow is not null)
                {
                    SelectedEmailQueue = gridRow.DataBoundItem as EmailQueueViewDto;
                }
                else
                {
                    this.SelectedEmailQueue = null;
                    this.SelectedMessage = null;
                    this.SelectedMessages = null;
                }
            }

            RefreshProperties();
        }

        public async void StopSelectedQueue()
        {
            OnQueueStopping?.Invoke(this, null);

            // ConfigureAwait(true) resumes on the captured context, so the refresh and
            // OnQueueStopped run back on the UI side.
            await StopQueueAsync().ConfigureAwait(true);

            this.RefreshQueues();

            OnQueueStopped?.Invoke(this, null);
        }

        public void StartSelectedQueue()
        {
            using (WaitCursor.Create())
            {
                // The service sends the selected queue's mail, then the list is reloaded to show
                // the queue's new status.
                _sendMailSvc.SendQueuedMail(SelectedEmailQueue.QueueId);
                RefreshQueues();
            }
        }

        public void SetQueueFinished()
        {
            // Marshals the flag reset onto the UI thread, so it can be called from any thread.
            this.ParentControl.ChangeUiThread(() =>
            {
                this.IsCancelInProgress = false;
            });
        }

        public void CreateEmailForUnsent()
        {
            if (this.SelectedEmailQueue is null)
            {
                return;
            }

            // A queue that is Sending or Stopping is refused with a notice.
            switch (this.SelectedEmailQueue.EmailQueueStatusId)
            {
                case (int)EmailQueueStatus.Sending:
                case (int)EmailQueueStatus.Stopping:
                    Messenger.Default.Send(new NotificationOkMessage("This queue must be stopped or cancelled in order to start a new email."));
                    return;
            }

            // Reloads the visible message grid before the unsent set is read.
            RefreshMessages();

            // Sent messages are left out of the unsent check whatever the message list shows.
            var unsentMessages = DataSvc.GetCollection<EmailQueueViewMessageDto>(this.SelectedEmailQueue.QueueId, false);

            // The user's selection is set aside and replaced by each unsent message not in Sending
            // or Canceled status, because CreateEmailFromSelected reads SelectedMessages. The
            // saved selection is restored on both exits.
            List<EmailQueueViewMessageDto> previousSelection = SelectedMessages;
            SelectedMessages = new List<EmailQueueViewMessageDto>();
            foreach (EmailQueueViewMessageDto message in unsentMessages)
            {
                switch (message.EmailQueueStatusId)
                {
                    case (int)EmailQueueStatus.Sending:
                    case (int)EmailQueueStatus.Canceled:
                        break;
                    default:
                        SelectedMessages.Add(message);
                        break;
                }
            }

            if (!SelectedMessages.Any())
            {
                SelectedMessages = previousSelection;
                Messenger.Default.Send(new NotificationOkMessage("No unsent messages found."));
                return;
            }

            CreateEmailFromSelected();
            SelectedMessages = previousSelection;
        }

        public void CreateEmailFromSelected()
        {
            // Also reached from CreateEmailForUnsent with a temporary selection.
            if (this.SelectedMessages is null || !this.SelectedMessages.Any())
            {
                Messenger.Default.Send(new NotificationOkMessage("No message(s) selected."));
                return;
            }

            List<EmailRecipientDto> recipients = new List<EmailRecipientDto>();
            // Builds one recipient per selected message, in selection order, without removing
            // duplicate addresses; IsError starts false.
            foreach (EmailQueueViewMessageDto message in this.SelectedMessages)
            {
                recipients.Add(new EmailRecipientDto
                {
                    RecordId = message.RecipientRecordId,
                    ToName = message.Recipient,
                    ToAddress = message.RecipientEmail,
                    IsError = false
                });
            }

            // The recipients are wrapped as modal view data and passed to the EmailView dialog
            // owned by ParentForm.
            ViewDataTDto<IEnumerable<EmailRecipientDto>> data = new ViewDataTDto<IEnumerable<EmailRecipientDto>>(recipients, WorkspaceTypeEnum.Modal);
            this.ViewSvc.OpenDialogWithParm("EmailView", data, this.ParentForm);
        }

        private void SetupLists()
        {
            // Sent messages are shown by default on first load.
            this.IsIncludeSent = true;
            RefreshQueues();
        }

        private void GetQueueMessages(EmailQueueViewDto queue)
        {
            // With no queue, the current message list is kept as it is.
            if (queue is null)
            {
                return;
            }

            this.MessageList = DataSvc.GetCollection<EmailQueueViewMessageDto>(queue.QueueId, this.IsIncludeSent);
        }

        private void RefreshProperties()
        {
            RaisePropertyChanged(nameof(this.IsPlayEnabled));
            RaisePropertyChanged(nameof(this.IsStopEnabled));
            RaisePropertyChanged(nameof(this.IsDeleteQueueEnabled));
            RaisePropertyChanged(nameof(this.IsDeleteMessagesEnabled));
        }

        /// <summary>
        /// The whole stop runs in Task.Run. Each UI-bound change, including the status shown on the
        /// selected row, is posted through ChangeUiThread.
        /// </summary>
        private Task StopQueueAsync()
        {
            return Task.Run(() =>
            {
                this.ParentControl.ChangeUiThread(() =>
                {
                    SelectedEmailQueue.EmailQueueStatusId = (int)EmailQueueStatus.Stopping;
                });

                IResult result;
                // While the service is sending, the stored status becomes Stopping; with no active
                // send it goes straight to Stopped.
                if (_sendMailSvc.IsServiceSendingEmail())
                {
                    result = this.DataSvc.Command(new SetEmailQueueStatusDataCommand(SelectedEmailQueue.QueueId, EmailQueueStatus.Stopping));
                }
                else
                {
                    result = this.DataSvc.Command(new SetEmailQueueStatusDataCommand(SelectedEmailQueue.QueueId, EmailQueueStatus.Stopped));
                }

                // When the status write fails, the error is shown on the UI thread and the cancel
                // flag is never set.
                if (result.IsError)
                {
                    this.ParentControl.ChangeUiThread(() =>
                    {
                        this.ExceptionSvc.HandleErrorResult(result);
                    });

                    return;
                }

                // The service is asked again here, so its answer may differ from the first check.
                // While it is sending, IsCancelInProgress is set, the 5000 delay runs through the
                // UI thread, and the flag is cleared again.
                if (_sendMailSvc.IsServiceSendingEmail())
                {
                    this.ParentControl.ChangeUiThread(() =>
                    {
                        this.IsCancelInProgress = true;
                    });
                    this.ParentControl.ChangeUiThread(() =>
                    {
                        DelayTimer.Delay(5000);
                    });
                    this.ParentControl.ChangeUiThread(() =>
                    {
                        this.IsCancelInProgress = false;
                    });
                }
            });
        }
    }
}
