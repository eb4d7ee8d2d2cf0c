/*
 * Drives the client's e-mail engine end to end against a real SMTP receiver process. Each test
 * stores a profile that points at a local port, sets up a queue through IEmailService, adds
 * messages and starts a send. Send then blocks until the completion desktop message arrives and
 * the send service reports that it is idle. Results are checked both in the database (queue and
 * message status, sent dates) and in the text the receiver printed. SmtpReceiver runs Python's
 * aiosmtpd module, waits until its port accepts connections and collects its stdout so message
 * texts can be cut out with a regex. The "Client" collection makes these tests share one
 * ClientFixture and run one after another.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using prironor.Client.Common.Services;
using prironor.Client.Common.ViewModels.Email;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.DesktopAlert;
using Telerik.WinControls.UI;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The e-mail engine (ISendMailService) as the client joins it: queues made by the EmailService
    /// are sent through a local SMTP receiver (Debian's python3-aiosmtpd) that stands in for the
    /// mail server; no outside address is mailed.
    /// </summary>
    [Collection("Client")]
    public class SendMailTests
    {
        /// <summary>
        /// The shared client fixture, which xUnit passes as the same instance to every class in the
        /// "Client" collection.
        /// </summary>
        private readonly ClientFixture _f;

        public SendMailTests(ClientFixture fixture)
        {
            // Clears what earlier tests left in the fixture's Shown, then logs in so
            // DataSvc.CurrentUserId is set for the profile's UserSecId.
            _f = fixture;
            _f.Shown.Clear();
            _f.LogIn();
        }

        /// <summary>
        /// Resolved through MEF on every access rather than cached; Send also uses it to poll
        /// whether a send is still running.
        /// </summary>
        private static ISendMailService SendSvc => MefService.GetExportedValue<ISendMailService>();

        [Fact]
        public void SendQueuedMail_SendsEachRecipientsMessageWithTheAttachment()
        {
            // The same temp path is used on every run, and WriteAllText replaces any file already
            // there.
            var attachment = Path.Combine(Path.GetTempPath(), "club-news.txt");
            File.WriteAllText(attachment, "the attached newsletter");
            // The receiver listens on a port that is free at this moment; leaving the using block
            // kills its process.
            using (var smtp = new SmtpReceiver(MariaDbFixture.GetFreePort()))
            {
                var emailSvc = MefService.GetExportedValue<IEmailService>();
                // A personalized queue with one attachment, whose content id is a fresh Guid so no
                // two runs share it.
                var queueId = Queue(emailSvc, smtp.Port, true, new EmailAttachmentDto { FileName = attachment, AttachmentContentId = Guid.NewGuid().ToString() });
                emailSvc.QueuePersonalizedEmail(new MergedTextControlDocumentDto { RecordId = 1, RecordName = "Ann Able", ToAddress = "ann@example.org", Document = "Dear Ann, the news." }, false);
                emailSvc.QueuePersonalizedEmail(new MergedTextControlDocumentDto { RecordId = 2, RecordName = "Bob Best", ToAddress = "bob@example.org", Document = "Dear Bob, the news." }, false);

                var started = false;
                // Registered with this as recipient, so the Unregister(this) inside Send removes
                // this handler as well.
                Messenger.Default.Register<EmailQueueStartedMessage>(this, m => started = true);
                var done = Send(emailSvc.SendActiveQueueMail);
                // The next mail's Reset starts a new queue and leaves the sent one in the list.
                emailSvc.Reset();

                Assert.True(started);
                // The queue row moves to Sent only after both messages have gone out.
                Assert.Equal((int)EmailQueueStatus.Sent, _f.DataSvc.Get<EmailQueueDto>(queueId).QueueStatusId);
                var messages = _f.DataSvc.GetCollection<EmailQueueViewMessageDto>(queueId, true);
                Assert.Equal(2, messages.Count);
                Assert.All(messages, m => Assert.NotNull(m.SentDate));
                // The completion alert counts the messages sent, and its log file must exist on
                // disk.
                Assert.Contains("2 message(s) sent", done.AlertText);
                Assert.True(File.Exists(done.LogFile));

                // Waits until at least two messages are printed; arrival order is not fixed, so
                // each recipient is looked for with Contains.
                var mails = smtp.WaitForMessages(2);
                Assert.Contains(mails, m => m.Contains("To: \"Ann Able\" <ann@example.org>") && m.Contains("Dear Ann") && m.Contains("club-news.txt"));
                Assert.Contains(mails, m => m.Contains("To: \"Bob Best\" <bob@example.org>") && m.Contains("Dear Bob") && m.Contains("club-news.txt"));
                // In the MIME text the attachment body appears base64-encoded, so it is compared
                // with the UTF-8 bytes of the file's text encoded the same way.
                Assert.All(mails, m => Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("the attached newsletter")), m));
            }
        }

        [Fact]
        public void SendQueuedMail_ServerThatRefusesLeavesTheMessageQueuedWithItsError_AndTheQueueCanBeStartedAgainAndDeleted()
        {
            // Nothing listens on this port yet, so the first send cannot connect; the same port is
            // reused once the receiver starts.
            var port = MariaDbFixture.GetFreePort();
            var emailSvc = MefService.GetExportedValue<IEmailService>();
            var queueId = Queue(emailSvc, port, false);
            emailSvc.QueueGenericEmail(new GenericEmailDocumentDto { ToAddressList = "cy@example.org", Document = "Meeting on Friday." }, false);

            var done = Send(emailSvc.SendActiveQueueMail);

            // The failed queue becomes Deferred, while its message stays Ready with no sent date,
            // so it can be sent again.
            Assert.Equal((int)EmailQueueStatus.Deferred, _f.DataSvc.Get<EmailQueueDto>(queueId).QueueStatusId);
            var message = Assert.Single(_f.DataSvc.GetCollection<EmailQueueViewMessageDto>(queueId, true));
            Assert.Null(message.SentDate);
            Assert.Equal((int)EmailQueueStatus.Ready, message.EmailQueueStatusId);
            Assert.Contains("ERROR", File.ReadAllText(done.LogFile));
            Assert.Contains("could not be sent", done.AlertText);

            // The queue window offers a deferred queue to be started again; now the server answers.
            var vm = _f.Init(new EmailQueueViewModel(_f.SvcPkg, SendSvc, MefService.GetExportedValue<ICancelTokenService>()));
            vm.SelectedEmailQueue = vm.EmailQueueList.Single(q => q.QueueId == queueId);
            // A deferred queue that is selected turns on the play command.
            Assert.True(vm.IsPlayEnabled);
            // Starts the receiver on the port that refused the first attempt.
            using (var smtp = new SmtpReceiver(port))
            {
                Send(vm.StartSelectedQueue);
                // A generic message carries the bare address in its To header, while personalized
                // ones carry a display name.
                Assert.Contains("To: cy@example.org", Assert.Single(smtp.WaitForMessages(1)));
            }

            Assert.Equal((int)EmailQueueStatus.Sent, _f.DataSvc.Get<EmailQueueDto>(queueId).QueueStatusId);
            // DeleteQueue reports true, and reading the deleted id afterwards gives a DTO whose
            // QueueId is 0 rather than null.
            Assert.True(SendSvc.DeleteQueue(vm.SelectedEmailQueue));
            Assert.Equal(0, _f.DataSvc.Get<EmailQueueDto>(queueId).QueueId);
        }

        [Fact]
        public void SentNotice_ViewLogFile_OpensTheLogThroughTheDesktopsOpener()
        {
            // The receiver, view and alert are disposed in reverse order when the block ends.
            using (var smtp = new SmtpReceiver(MariaDbFixture.GetFreePort()))
            using (var view = new ViewBase())
            using (var alert = new RadDesktopAlert())
            {
                // The corner notice, as the main window joins it to itself when it starts.
                var notices = new DesktopAlertListenerService(view, alert);
                // The listener built above must exist before the send, so it receives the
                // completion message.
                var emailSvc = MefService.GetExportedValue<IEmailService>();
                Queue(emailSvc, smtp.Port, false);
                emailSvc.QueueGenericEmail(new GenericEmailDocumentDto { ToAddressList = "di@example.org", Document = "See the log." }, false);
                var done = Send(emailSvc.SendActiveQueueMail);
                emailSvc.Reset();

                // The alert's buttons appear asynchronously once the completion message is
                // handled, so the test polls for them.
                ClientFixture.WaitFor(() => alert.ButtonItems.Any());
                // Clicking "View Log File" runs through the fixture's OpenedThroughXdgOpen, which
                // returns the path that was handed to the desktop opener.
                var opened = _f.OpenedThroughXdgOpen(() => alert.ButtonItems.Single(b => b.Text == "View Log File").PerformClick());
                Assert.Equal(done.LogFile, opened);
                // Hides the alert and unregisters the listener, so later tests' completion
                // messages raise no notice through it.
                alert.Hide();
                Messenger.Default.Unregister(notices);
            }
        }

        [Fact]
        public void TestServerConnection_ConnectsToTheProfilesServer_AndReportsAClosedPort()
        {
            using (var smtp = new SmtpReceiver(MariaDbFixture.GetFreePort()))
            {
                // The test connection succeeds only while the receiver is listening on the
                // profile's port.
                Assert.True(SendSvc.TestServerConnection(Profile(smtp.Port)).IsOk);
            }

            // A fresh free port with no listener; the error names the address it tried.
            var closed = SendSvc.TestServerConnection(Profile(MariaDbFixture.GetFreePort()));
            Assert.True(closed.IsError);
            Assert.Contains("Unable to connect to 127.0.0.1:", closed.Message);
        }

        /// <summary>
        /// The port is part of ProfileName, so profiles made for different ports differ by name;
        /// UserSecId ties the profile to the logged-in user.
        /// </summary>
        private EmailProfileDto Profile(int port) => new EmailProfileDto
        {
            ProfileName = "Local " + port,
            FromName = "Club Office",
            FromAddress = "office@example.org",
            SmtpServerAddress = "127.0.0.1",
            SmtpServerPort = port,
            SmtpUserName = "office",
            SmtpPassword = "office-pw",
            UserSecId = _f.DataSvc.CurrentUserId,
            LogTypeId = (int)LogTypeEnum.Detailed
        };

        /// <summary>
        /// Stores a profile for the port and sets up a queue on it as the e-mail window does.
        /// </summary>
        private int Queue(IEmailService emailSvc, int port, bool isPersonalized, params EmailAttachmentDto[] attachments)
        {
            var profile = Profile(port);
            // ProfileId is read from this same DTO right after Update, so Update has to fill in
            // EmailProfileId.
            Assert.True(_f.DataSvc.Update(profile).IsOk);
            // Reset before SetupQueue, so a queue left active by an earlier step is not reused for
            // this one.
            emailSvc.Reset();
            var result = emailSvc.SetupQueue(new EmailQueueSetupDto
            {
                ProfileId = profile.EmailProfileId,
                FormatId = 1,
                Subject = "Club news",
                RawMessage = "Dear member, the news.",
                IsPersonalized = isPersonalized,
                WorkspaceTypeId = (int)WorkspaceTypeEnum.Members,
                AttachmentList = attachments
            });
            Assert.True(result.IsOk, result.Message);
            // The queue id comes back boxed in OkReturnValue; the cast throws if the result
            // carries anything but an int.
            return (int)result.OkReturnValue;
        }

        /// <summary>
        /// Starts a send and waits for the desktop alert that tells it has finished.
        /// </summary>
        private EmailCompletedDesktopMessage Send(Action start)
        {
            EmailCompletedDesktopMessage done = null;
            // Registers before start() runs, so a completion that arrives at once is not missed.
            Messenger.Default.Register<EmailCompletedDesktopMessage>(this, m => done = m);
            start();
            ClientFixture.WaitFor(() => done != null);
            // Removes every handler registered with this as recipient, including any the test
            // registered itself.
            Messenger.Default.Unregister(this);
            // The completion message can arrive before the service clears its sending state;
            // waiting keeps the next step from overlapping a running send.
            ClientFixture.WaitFor(() => !SendSvc.IsServiceSendingEmail());
            return done;
        }

        /// <summary>
        /// python3 -m aiosmtpd on a port of this machine; its debugging handler prints every
        /// message it receives.
        /// </summary>
        internal sealed class SmtpReceiver : IDisposable
        {
            private readonly Process _process;
            /// <summary>
            /// Appended from the process's asynchronous reader thread and read by Messages on the
            /// test thread, hence the lock on both sides.
            /// </summary>
            private readonly StringBuilder _output = new StringBuilder();

            public SmtpReceiver(int port)
            {
                Port = port;
                // Uses the absolute interpreter path when it exists, otherwise lets a PATH lookup
                // find python3.
                var python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
                // -u turns off Python's output buffering, so printed lines reach the reader as
                // they are written; -l binds the receiver to loopback on the given port.
                _process = Process.Start(new ProcessStartInfo(python, $"-u -m aiosmtpd -n -l 127.0.0.1:{port}")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                });
                // At end of stream e.Data is null, and AppendLine then adds only a line break.
                _process.OutputDataReceived += (s, e) => { lock (_output) _output.AppendLine(e.Data); };
                // Stderr is read and thrown away, so a full pipe never blocks the child process.
                _process.ErrorDataReceived += (s, e) => { };
                _process.BeginOutputReadLine();
                _process.BeginErrorReadLine();
                // The constructor returns only once a TCP connection to the port succeeds, with 30
                // passed as the wait limit.
                ClientFixture.WaitFor(IsListening, 30);
            }

            public int Port { get; }

            public string[] WaitForMessages(int count)
            {
                // Messages is recomputed on every poll, and the result holds everything received
                // so far, which may be more than count.
                ClientFixture.WaitFor(() => Messages().Length >= count, 30);
                return Messages();
            }

            public void Dispose()
            {
                // Kill and then WaitForExit, so the process has ended before the next receiver
                // starts.
                _process.Kill();
                _process.WaitForExit();
                _process.Dispose();
            }

            private string[] Messages()
            {
                lock (_output)
                {
                    // Singleline lets the dot match line breaks, and the lazy group stops at the
                    // first END MESSAGE marker, so two printed messages are never merged into one.
                    return Regex.Matches(_output.ToString(), "MESSAGE FOLLOWS -+(.*?)-+ END MESSAGE", RegexOptions.Singleline)
                        .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                }
            }

            private bool IsListening()
            {
                try
                {
                    // The probe connection is opened and closed at once; it only tells whether
                    // something accepts on the port.
                    using (new TcpClient("127.0.0.1", Port))
                    {
                        return true;
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
