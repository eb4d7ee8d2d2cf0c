using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.DesktopAlert;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Mail.Services
{
    /// <summary>
    /// The built-in email engine. It sends from this workstation: each queue is worked through on a
    /// background task, one message at a time, over the SMTP server of the queue's email profile.
    /// Every sent message is marked in the queue, and the queue ends as Sent, PartiallySent or
    /// Failed, or Deferred when the server cannot be used or the queue is stopped, so that it can
    /// be started again. What happened is written to the e-mail log file, which the desktop alert
    /// offers when the queue is finished.
    /// </summary>
    [Export(typeof(ISendMailService))]
    public class SendMailService : MtServiceBase, ISendMailService
    {
        private readonly object _taskLock = new object();
        private Task _sendTask = Task.FromResult(0);
        private int _pendingQueues;

        [ImportingConstructor]
        public SendMailService(IDataService dataSvc, ICancelTokenService cancelTokenSvc, IExceptionService exceptionSvc)
        {
            DataSvc = dataSvc;
            CancelTokenSvc = cancelTokenSvc;
            ExceptionSvc = exceptionSvc;
        }

        private IDataService DataSvc { get; }
        private ICancelTokenService CancelTokenSvc { get; }
        private IExceptionService ExceptionSvc { get; }

        #region ISendMailService

        /// <summary>
        /// The queue is marked Sending at once and sent on a background task; a queue asked for
        /// while another is sending waits for it. A queue id that finds no queue sends nothing.
        /// </summary>
        public void SendQueuedMail(int queueId)
        {
            var queue = DataSvc.Get<EmailQueueDto>(queueId);
            if (queue == null || queue.QueueId == 0)
            {
                return;
            }

            var result = DataSvc.Command(new SetEmailQueueStatusDataCommand(queueId, EmailQueueStatus.Sending));
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            var token = CancelTokenSvc.GetEmailCancellationTokenSource().Token;

            Messenger.Default.Send(new EmailQueueStartedMessage());
            Messenger.Default.Send(new GeneralDesktopAlertMessage($"Sending email \"{queue.Subject}\".", Images.MenuEmailSend32, true, 5));

            lock (_taskLock)
            {
                _pendingQueues++;
                _sendTask = _sendTask.ContinueWith(_ => SendQueue(queueId, token), TaskScheduler.Default);
            }
        }

        /// <summary>
        /// A queue this workstation is sending is stopped before it is deleted.
        /// </summary>
        public bool DeleteQueue(EmailQueueViewDto queueDto)
        {
            if (queueDto == null)
            {
                return false;
            }

            if (queueDto.EmailQueueStatusId == (int)EmailQueueStatus.Sending && IsServiceSendingEmail())
            {
                CancelTokenSvc.CancelEmail();
            }

            var queue = DataSvc.Get<EmailQueueDto>(queueDto.QueueId);
            var result = queue.QueueId == 0 ? new Ok() : DataSvc.Delete(queue);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends a test message through the profile's server, as a queue is sent, to the profile's
        /// own address; an error carries the server's answer.
        /// </summary>
        public IResult TestServerConnection(EmailProfileDto profile)
        {
            if (profile == null)
            {
                return new AppError("There is no email profile to test.");
            }

            try
            {
                using (var client = CreateClient(profile))
                using (var mail = new MailMessage(new MailAddress(profile.FromAddress, profile.FromName), new MailAddress(profile.FromAddress)))
                {
                    mail.Subject = "Test message";
                    mail.Body = $"This test message was sent through {profile.SmtpServerAddress}:{profile.SmtpServerPort}.";
                    client.Timeout = 15000;
                    client.Send(mail);
                }
            }
            catch (Exception ex)
            {
                return new AppError($"Unable to connect to {profile.SmtpServerAddress}:{profile.SmtpServerPort}: {ex.GetBaseException().Message}", ex);
            }

            return new Ok();
        }

        /// <summary>
        /// No setting chooses where mail is sent from: this engine always sends from this
        /// workstation, so the answer is whether it has a queue in hand (sending or waiting).
        /// </summary>
        public bool IsServiceSendingEmail()
        {
            lock (_taskLock)
            {
                return _pendingQueues > 0;
            }
        }

        #endregion

        #region Sending

        private void SendQueue(int queueId, CancellationToken token)
        {
            var log = new StringBuilder();
            var logFile = Path.Combine(ApplicationService.DefaultLogDirectory, "email_queue_log.txt");
            var sentCount = 0;
            var failedCount = 0;
            var status = EmailQueueStatus.Sent;
            string summary;

            try
            {
                var queue = DataSvc.Get<EmailQueueDto>(queueId);
                var profile = DataSvc.GetCollection<EmailProfileDto>(queue.SentByUserId).FirstOrDefault(p => p.EmailProfileId == queue.ProfileId)
                              ?? throw new InvalidOperationException($"The email profile (id {queue.ProfileId}) of this queue was not found.");
                var attachments = DataSvc.GetCollection<EmailAttachmentDto>(queueId);
                var messages = DataSvc.GetCollection<EmailQueueMsgDto>(queueId, false);
                var priority = GetPriority(queue.PriorityId);

                log.AppendLine($"{DateTime.Now}: queue {queueId} \"{queue.Subject}\", {messages.Count} message(s) to send through profile \"{profile.ProfileName}\" ({profile.SmtpServerAddress}:{profile.SmtpServerPort}).");

                using (var client = CreateClient(profile))
                {
                    EmailQueueMsgDto lastSent = null;
                    var limitStart = DateTime.Now;
                    foreach (var message in messages)
                    {
                        WaitForMessageLimit(profile.MessageLimit, sentCount + failedCount, ref limitStart, token);
                        if (token.IsCancellationRequested)
                        {
                            log.AppendLine($"{DateTime.Now}: sending was cancelled.");
                            status = EmailQueueStatus.Deferred;
                            break;
                        }

                        try
                        {
                            using (var mail = CreateMessage(queue, profile, message, attachments, priority))
                            {
                                client.Send(mail);
                            }
                        }
                        catch (SmtpFailedRecipientException ex)
                        {
                            // The server refused this message's recipient: the message fails and
                            // the rest are still sent. The server's answer is its status code (Mono's
                            // messages for it are not the server's; its several-recipient form holds
                            // one exception per recipient).
                            failedCount++;
                            var refused = (ex as SmtpFailedRecipientsException)?.InnerExceptions.FirstOrDefault() ?? ex;
                            log.AppendLine($"{DateTime.Now}: ERROR {Recipient(message)}: the server refused the recipient ({refused.StatusCode}, {(int)refused.StatusCode}).");
                            CheckResult(DataSvc.Command(new SetEmailQueueMessageStatusDataCommand(message, queueId, EmailQueueStatus.Failed)));
                            continue;
                        }

                        sentCount++;
                        lastSent = message;
                        if (profile.IsDetailedLogging)
                        {
                            log.AppendLine($"{DateTime.Now}: sent to {Recipient(message)}.");
                        }

                        message.SentDate = DateTime.Now;
                        var result = CheckResult(DataSvc.Command(new SetEmailQueueMessageStatusDataCommand(message, queueId, EmailQueueStatus.Sent)));

                        // The queue window stops a queue by setting its status; the queue is
                        // left as the window set it (Stopped) or, when asked to stop, Deferred.
                        var queueStatus = (EmailQueueStatus)Convert.ToInt32(result.OkReturnValue ?? 0);
                        if (queueStatus == EmailQueueStatus.Stopping || queueStatus == EmailQueueStatus.Stopped)
                        {
                            log.AppendLine($"{DateTime.Now}: the queue was stopped.");
                            status = queueStatus == EmailQueueStatus.Stopping ? EmailQueueStatus.Deferred : EmailQueueStatus.Stopped;
                            break;
                        }
                    }

                    // The control address gets a copy of the last message sent, after all others.
                    if (lastSent != null && status == EmailQueueStatus.Sent && !string.IsNullOrEmpty(profile.ControlAddress))
                    {
                        var copy = new EmailQueueMsgDto { ToAddressList = profile.ControlAddress, Message = lastSent.Message };
                        using (var mail = CreateMessage(queue, profile, copy, attachments, priority))
                        {
                            client.Send(mail);
                        }
                    }
                }

                if (status == EmailQueueStatus.Sent && failedCount > 0)
                {
                    status = sentCount > 0 ? EmailQueueStatus.PartiallySent : EmailQueueStatus.Failed;
                }

                summary = $"Email \"{queue.Subject}\": {sentCount} message(s) sent" + (failedCount > 0 ? $", {failedCount} failed." : ".");
            }
            catch (Exception ex)
            {
                // The server could not be reached or refused the login, or the queue could not be
                // read: the unsent messages stay queued and the queue can be started again.
                Log.Error(ex, $"Email queue {queueId} could not be sent.");
                var error = ex.InnerException == null ? ex.Message : $"{ex.Message} {ex.InnerException.Message}";
                log.AppendLine($"{DateTime.Now}: ERROR {error}");
                status = EmailQueueStatus.Deferred;
                summary = $"Email could not be sent: {error}. {sentCount} message(s) sent; the rest stay in the queue.";
            }

            log.AppendLine($"{DateTime.Now}: {summary} Queue status: {status}.");

            var statusResult = DataSvc.Command(new SetEmailQueueStatusDataCommand(queueId, status));
            if (statusResult.IsError)
            {
                log.AppendLine($"{DateTime.Now}: ERROR {statusResult.Message}");
            }

            try
            {
                Directory.CreateDirectory(ApplicationService.DefaultLogDirectory);
                File.WriteAllText(logFile, log.ToString());
            }
            catch (Exception ex)
            {
                Log.Error(ex, "The email log could not be written.");
            }

            lock (_taskLock)
            {
                _pendingQueues--;
            }

            Messenger.Default.Send(new EmailQueueFinishedMessage());
            var image = status == EmailQueueStatus.Sent ? Images.IconSuccess24 : Images.IconAlert24;
            Messenger.Default.Send(new EmailCompletedDesktopMessage(summary, image, logFile));
        }

        private static string Recipient(EmailQueueMsgDto message)
            => string.IsNullOrEmpty(message.ToName) ? message.ToAddressList : $"{message.ToName} <{message.ToAddressList}>";

        private static IResult CheckResult(IResult result)
        {
            if (result.IsError)
            {
                throw new InvalidOperationException(result.Message, result.Ex);
            }

            return result;
        }

        /// <summary>
        /// System.Net.Mail secures a connection with STARTTLS; both the SSL and the STARTTLS
        /// setting ask for it.
        /// </summary>
        private static SmtpClient CreateClient(EmailProfileDto profile)
        {
            var client = new SmtpClient(profile.SmtpServerAddress, profile.SmtpServerPort > 0 ? profile.SmtpServerPort : 25)
            {
                DeliveryMethod = SmtpDeliveryMethod.Network,
                EnableSsl = profile.IsSmtpSsl || profile.IsSmtpStartTls
            };

            if (!string.IsNullOrEmpty(profile.SmtpUserName))
            {
                client.Credentials = new NetworkCredential(profile.SmtpUserName, profile.SmtpPassword);
            }

            return client;
        }

        /// <summary>
        /// One queued message: its own (merged) text, or the queue's text when it has none, with
        /// the queue's attachments. An attachment whose content id the text names ("cid:") is an
        /// embedded image.
        /// </summary>
        private static MailMessage CreateMessage(EmailQueueDto queue, EmailProfileDto profile, EmailQueueMsgDto message,
            IEnumerable<EmailAttachmentDto> attachments, MailPriority priority)
        {
            var body = message.Message ?? queue.RawMessage ?? string.Empty;
            var mail = new MailMessage
            {
                From = new MailAddress(profile.FromAddress, profile.FromName),
                Subject = queue.Subject,
                Body = body,
                IsBodyHtml = queue.IsHtml,
                Priority = priority
            };

            AddAddresses(mail.To, message.ToAddressList, message.ToName);
            AddAddresses(mail.CC, message.CcAddressList, null);
            AddAddresses(mail.Bcc, message.BccAddressList, null);

            if (!string.IsNullOrEmpty(profile.ReplyToAddress))
            {
                mail.ReplyToList.Add(new MailAddress(profile.ReplyToAddress, profile.ReplyToName));
            }

            if (profile.IsReadReceipt)
            {
                mail.Headers.Add("Disposition-Notification-To", profile.FromAddress);
            }

            foreach (var item in attachments)
            {
                var attachment = new Attachment(item.FileName);
                if (!string.IsNullOrEmpty(item.AttachmentContentId) && body.Contains("cid:" + item.AttachmentContentId))
                {
                    attachment.ContentId = item.AttachmentContentId;
                    attachment.ContentDisposition.Inline = true;
                }

                mail.Attachments.Add(attachment);
            }

            return mail;
        }

        /// <summary>
        /// The queue stores addresses separated by ";"; the recipient's name goes with a single
        /// address.
        /// </summary>
        private static void AddAddresses(MailAddressCollection list, string addresses, string name)
        {
            if (string.IsNullOrEmpty(addresses))
            {
                return;
            }

            var split = addresses.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToList();
            foreach (var address in split)
            {
                list.Add(split.Count == 1 && !string.IsNullOrEmpty(name) ? new MailAddress(address, name) : new MailAddress(address));
            }
        }

        private MailPriority GetPriority(int priorityId)
        {
            var name = DataSvc.GetCollection<EmailPriorityDto>().FirstOrDefault(p => p.PriorityId == priorityId)?.Description ?? string.Empty;
            if (name.IndexOf("high", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return MailPriority.High;
            }

            return name.IndexOf("low", StringComparison.OrdinalIgnoreCase) >= 0 ? MailPriority.Low : MailPriority.Normal;
        }

        /// <summary>
        /// The profile's message limit is per minute: after that many messages the send waits for
        /// the rest of the minute. 0 is no limit.
        /// </summary>
        private static void WaitForMessageLimit(int limit, int count, ref DateTime limitStart, CancellationToken token)
        {
            if (limit <= 0 || count == 0 || count % limit != 0)
            {
                return;
            }

            var wait = limitStart.AddMinutes(1) - DateTime.Now;
            if (wait > TimeSpan.Zero)
            {
                token.WaitHandle.WaitOne(wait);
            }

            limitStart = DateTime.Now;
        }

        #endregion
    }
}
