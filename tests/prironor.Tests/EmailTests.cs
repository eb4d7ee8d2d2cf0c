using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using prironor.Client.Common.Helpers;
using prironor.Client.Common.Ribbon.Members;
using prironor.Client.Common.UserControls.Email;
using prironor.Client.Common.UserControls.TextControl;
using prironor.Client.Common.ViewModels.Email;
using prironor.Client.Common.Views.Email;
using prironor.Client.Common.Views.TextControl;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.DesktopAlert;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The e-mail screens as a user works them: profiles, compose, the queue and sent mail, through
    /// the views and view models MEF joins, on the fixture's private MariaDB and a local SMTP
    /// receiver (python3-aiosmtpd) standing in for the mail server.
    /// </summary>
    [Collection("Client")]
    public class EmailTests
    {
        private readonly ClientFixture _f;

        /// <summary>
        /// AnswerYes is true so that delete confirmations and send questions are answered Yes.
        /// Shown is cleared so each test's message checks see only its own messages.
        /// </summary>
        public EmailTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = true;
            _f.LogIn();
        }

        [Fact]
        public void Profiles_AreAddedEditedAndDeletedOnTheirScreen_TheirTestMessageGoesThroughTheirServer_AndNoServerIsRefused()
        {
            // A random suffix keeps the profile name apart from rows that earlier runs left in the
            // shared database.
            var name = "Office " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var smtp = new SendMailTests.SmtpReceiver(MariaDbFixture.GetFreePort()))
            {
                WhileOpen<EmailProfileMaintView>(view =>
                {
                    // The editor's view model is read from its user control, so its edit mode can
                    // be checked and the port set on its record directly.
                    var editor = (EmailProfileChildViewModel)Find<EmailProfileChildUserControl>(view).GetSourceViewModel();
                    var save = Find<SaveCloseUserControl>(view).btnSave;
                    Control<RadButton>(view, "pbAdd").PerformClick();
                    Control<TextBox>(view, "tbProfileName").Text = name;
                    Control<TextBox>(view, "tbFromName").Text = "Club Office";
                    Control<TextBox>(view, "tbFromAddress").Text = "office@example.org";
                    Control<TextBox>(view, "tbReplyToAddress").Text = "office@example.org";
                    Control<TextBox>(view, "tbSmtpUserName").Text = "office";
                    Control<TextBox>(view, "tbSmtpPassword").Text = "office-pw";
                    editor.RecordToEdit.SmtpServerPort = smtp.Port;

                    // The first save has no SMTP server name. The screen stays in edit mode and
                    // the error provider shows "Please enter a value." on that box.
                    save.PerformClick();
                    Assert.True(editor.IsEditMode);
                    Assert.Equal("Please enter a value.", ErrorOf(Control<TextBox>(view, "tbSmtpServerName")));

                    Control<TextBox>(view, "tbSmtpServerName").Text = "127.0.0.1";
                    // The test button connects to the receiver and sends it a test message. That
                    // message is checked once the window has closed.
                    Control<RadButton>(view, "btnTestSmtp").PerformClick();
                    Assert.Contains("Connected Successfully!", _f.Shown);
                    var pages = Control<RadPageView>(view, "PageView");
                    pages.SelectedPage = PageOf<EmailProfileSignaturePageUserControl>(view);
                    Control<TextBox>(view, "tbTextSig").Text = "Regards, the office";
                    save.PerformClick();
                    // With the server name filled in, the save succeeds and the screen leaves edit
                    // mode. If it does not, the assertion shows every message the client
                    // displayed.
                    Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
                    // Profiles are listed by owner, so the current user's id finds the one just
                    // saved.
                    var saved = _f.DataSvc.GetCollection<EmailProfileDto>(_f.DataSvc.CurrentUserId).Single(p => p.ProfileName == name);
                    Assert.Equal(smtp.Port, saved.SmtpServerPort);
                    // The signature is stored under the profile's id and read back by that id.
                    Assert.Equal("Regards, the office", _f.DataSvc.Get<EmailSignatureDto>(saved.EmailProfileId).TextSignature);

                    // Selecting the grid row loads that profile into the editor, and Edit then
                    // switches the editor into edit mode.
                    Control<RadGridView>(view, "gvList").Rows.Single(r => ((EmailProfileDto)r.DataBoundItem).ProfileName == name).IsSelected = true;
                    Control<RadButton>(view, "pbEdit").PerformClick();
                    Assert.True(editor.IsEditMode);
                    Control<TextBox>(view, "tbFromName").Text = "Club Secretary";
                    save.PerformClick();
                    Assert.Equal("Club Secretary", _f.DataSvc.GetCollection<EmailProfileDto>(_f.DataSvc.CurrentUserId).Single(p => p.ProfileName == name).FromName);

                    // AnswerYes confirms the delete question, so the profile is removed from the
                    // table.
                    Control<RadButton>(view, "pbDelete").PerformClick();
                    Assert.DoesNotContain(_f.DataSvc.GetCollection<EmailProfileDto>(_f.DataSvc.CurrentUserId), p => p.ProfileName == name);
                }, () => MefService.GetExportedValue<IViewService>().OpenDialog(ExportKeys.EditEmailProfiles, null));

                // Once the window is closed, exactly one message must have reached the receiver,
                // and it is the test message.
                Assert.Contains("Subject: Test message", Assert.Single(smtp.WaitForMessages(1)));
            }
        }

        [Fact]
        public void Profiles_DeletingOneOfTwo_SelectsTheOtherWithoutAnError()
        {
            // Ports 26 and 25 only give the profiles different names, since nothing is sent here.
            // The profile added last is the default one.
            var other = AddProfile(26);
            var profile = AddProfile(25);
            WhileOpen<EmailProfileMaintView>(view =>
            {
                var grid = Control<RadGridView>(view, "gvList");
                // Makes the profile to be deleted the current row before Delete is clicked.
                grid.CurrentRow = grid.Rows.Single(r => ((EmailProfileDto)r.DataBoundItem).EmailProfileId == profile.EmailProfileId);
                Control<RadButton>(view, "pbDelete").PerformClick();
                // After the delete, the editor holds the remaining profile and not the one that
                // was removed.
                Assert.NotEqual(profile.EmailProfileId, ((EmailProfileChildViewModel)Find<EmailProfileChildUserControl>(view).GetSourceViewModel()).RecordToEdit.EmailProfileId);
            }, () => MefService.GetExportedValue<IViewService>().OpenDialog(ExportKeys.EditEmailProfiles, null));
            Assert.DoesNotContain(_f.DataSvc.GetCollection<EmailProfileDto>(_f.DataSvc.CurrentUserId), p => p.EmailProfileId == profile.EmailProfileId);
            // The other profile is removed with SQL, so the table does not grow from one run to
            // the next.
            _f.Sql($"DELETE FROM {MariaDbFixture.DatabaseFolder}.lst_email_profile WHERE id = {other.EmailProfileId}");
        }

        [Fact]
        public void Profiles_OneWithoutAnHtmlSignature_ChosenAfterOneWithIt_IsSavedWithoutTheOthersSignature()
        {
            var signed = AddProfile(31);
            var plain = AddProfile(32);
            // Only the first profile gets an HTML signature. The second has no signature row of
            // its own.
            Assert.True(_f.DataSvc.Update(new EmailSignatureDto { EmailProfileId = signed.EmailProfileId, TextSignature = "The office", HtmlSignature = Encoding.UTF8.GetBytes("<html><body>Regards, the club office</body></html>") }).IsOk);
            WhileOpen<EmailProfileMaintView>(view =>
            {
                var grid = Control<RadGridView>(view, "gvList");
                // The signature page is shown first, so its controls follow each profile as it is
                // chosen.
                Control<RadPageView>(view, "PageView").SelectedPage = PageOf<EmailProfileSignaturePageUserControl>(view);
                grid.CurrentRow = grid.Rows.Single(r => ((EmailProfileDto)r.DataBoundItem).EmailProfileId == signed.EmailProfileId);
                // Choosing the signed profile and then the plain one is the order in which the
                // signed profile's HTML signature could carry over.
                grid.CurrentRow = grid.Rows.Single(r => ((EmailProfileDto)r.DataBoundItem).EmailProfileId == plain.EmailProfileId);
                Control<RadButton>(view, "pbEdit").PerformClick();
                // AddProfile leaves the SMTP user name and password empty, so they are filled in
                // before saving.
                Control<TextBox>(view, "tbSmtpUserName").Text = "office";
                Control<TextBox>(view, "tbSmtpPassword").Text = "office-pw";
                Control<TextBox>(view, "tbTextSig").Text = "Plain";
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
            }, () => MefService.GetExportedValue<IViewService>().OpenDialog(ExportKeys.EditEmailProfiles, null));
            // The stored signature is read first and the rows are removed second. The assertions
            // come last, so a failing check does not leave the profiles behind.
            var stored = _f.DataSvc.Get<EmailSignatureDto>(plain.EmailProfileId);
            _f.Sql($"DELETE FROM {MariaDbFixture.DatabaseFolder}.lst_email_profile WHERE id IN ({signed.EmailProfileId}, {plain.EmailProfileId})");
            Assert.Equal("Plain", stored.TextSignature);
            // A null HTML signature is checked as empty text.
            Assert.DoesNotContain("club office", Encoding.UTF8.GetString(stored.HtmlSignature ?? new byte[0]));
        }

        [Fact]
        public void Profiles_AStoredOneWithDetailedLogging_ShowsItsLogTypeWhenChosen()
        {
            var profile = AddProfile(29);
            // The detailed log type is stored in the database before the window opens.
            profile.LogTypeId = (int)LogTypeEnum.Detailed;
            Assert.True(_f.DataSvc.Update(profile).IsOk);
            WhileOpen<EmailProfileMaintView>(view =>
            {
                var editor = (EmailProfileChildViewModel)Find<EmailProfileChildUserControl>(view).GetSourceViewModel();
                Control<RadGridView>(view, "gvList").Rows.Single(r => ((EmailProfileDto)r.DataBoundItem).EmailProfileId == profile.EmailProfileId).IsSelected = true;
                // Selecting the row must bring the stored log type into the editor's log type
                // choice.
                Assert.Equal((int)LogTypeEnum.Detailed, editor.SelectedEmailLogType.LogTypeId);
            }, () => MefService.GetExportedValue<IViewService>().OpenDialog(ExportKeys.EditEmailProfiles, null));
        }

        [Fact]
        public void Profiles_TwoChosenAtOnce_AreBothDeletedWithoutAnError()
        {
            var first = AddProfile(27);
            var second = AddProfile(28);
            bool Chosen(EmailProfileDto p) => p.EmailProfileId == first.EmailProfileId || p.EmailProfileId == second.EmailProfileId;
            WhileOpen<EmailProfileMaintView>(view =>
            {
                // Both rows chosen, as the list hands its selection to its view model, then Delete.
                var list = (EmailProfileParentViewModel)Find<EmailProfileParentUserControl>(view).GetSourceViewModel();
                // Hands both records to the view model as a list of IDto, the way the grid reports
                // a selection of two rows.
                list.ListSelectionChanged(list.RecordList.Where(Chosen).ToList<IDto>());
                // Shown is cleared, so the check below sees only what the delete displays.
                _f.Shown.Clear();
                Control<RadButton>(view, "pbDelete").PerformClick();
                // The only message must be the question about deleting 2 records. No error message
                // may follow it.
                Assert.Equal(new[] { "These 2 records will be permanently deleted." }, _f.Shown);
            }, () => MefService.GetExportedValue<IViewService>().OpenDialog(ExportKeys.EditEmailProfiles, null));
            Assert.DoesNotContain(_f.DataSvc.GetCollection<EmailProfileDto>(_f.DataSvc.CurrentUserId), Chosen);
        }

        [Fact]
        public void Compose_ToTwoSelectedMembers_WithFieldAttachmentSignatureAndSavedMessage_QueuesAndSendsEach()
        {
            var ann = AddMember("Ann", "Able", "ann@example.org");
            var bob = AddMember("Bob", "Best", "bob@example.org");
            var attachment = Path.Combine(Path.GetTempPath(), "club-news.txt");
            // Writes a small text file to attach. Its base64 form is looked for in each sent mail
            // below.
            File.WriteAllText(attachment, "the attached newsletter");
            // A random suffix makes the saved message easy to pick out in the load window.
            var description = "News " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var smtp = new SendMailTests.SmtpReceiver(MariaDbFixture.GetFreePort()))
            {
                var profile = AddProfile(smtp.Port);
                Assert.True(_f.DataSvc.Update(new EmailSignatureDto { EmailProfileId = profile.EmailProfileId, TextSignature = "The office", HtmlSignature = Encoding.UTF8.GetBytes("<html><body>Regards, the club office</body></html>") }).IsOk);
                EmailCompletedDesktopMessage done = null;
                string previewed = null;
                // The completion alert arrives later, from the sending process, so it is caught by
                // this registration.
                Messenger.Default.Register<EmailCompletedDesktopMessage>(this, m => done = m);
                // The Professional edition's Send Email button on the Members tab.
                var sendButton = new RadButtonElement();
                var edition = ApplicationService.ApplicationType;
                // The Send Email button's settings are built while the edition is set to
                // Professional, and the edition is put back right after.
                ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
                var settings = new ButtonMemberSendEmailSettings(MefService.GetExportedValue<ISecurityService>(), sendButton);
                ApplicationService.ApplicationType = edition;
                using (var list = MefService.GetExportedValue<Form>("MembershipListView"))
                {
                    list.Show();
                    var grid = (RadGridView)list.Controls.Find("gvMain", true).Single();
                    // The member list fills its rows after it is shown, so the test waits until
                    // more than one row is there.
                    ClientFixture.WaitFor(() => grid.Rows.Count > 1);
                    foreach (var row in grid.Rows)
                    {
                        // Selects exactly the two new members and clears the selection of every
                        // other row.
                        row.IsSelected = new[] { ann.MemberId, bob.MemberId }.Contains(((WorkspaceListDto)row.DataBoundItem).RecordId);
                    }

                    // Selecting members must enable the Send Email button.
                    Assert.True(sendButton.Enabled);
                    WhileOpen<EmailView>(view =>
                    {
                        // The address tab counts the selected recipients.
                        Assert.Equal("Addresses (2)", PageOf<EmailAddressPageUserControl>(view).Text);
                        var page = Find<EmailMessagePageUserControl>(view);
                        // The profile box preselects the default profile, which is the one just
                        // added.
                        Assert.Equal(profile.EmailProfileId, ((EmailProfileDto)Control<RadDropDownList>(page, "ddProfile").SelectedValue).EmailProfileId);
                        Control<TextBox>(page, "tbSubject").Text = "Club news";
                        var text = Find<TextControlUserControl>(page);
                        text.LoadMessageFromString(", the news.", true);
                        var fields = _f.DataSvc.GetCollection<DocumentFieldDto>((int)WorkspaceTypeEnum.Membership, (int)DocumentFieldTypeEnum.EmailSubject);
                        // Sends the first-name field as if it had been picked from the field list.
                        // The preview below shows it in front of ", the news."
                        Messenger.Default.Send(new DocumentFieldSelectedMessage(fields.Single(f => f.DisplayName == "First Name")));

                        var attachments = Find<EmailAttachmentPageUserControl>(view);
                        var pages = Control<RadPageView>(view, "PageView");
                        pages.SelectedPage = PageOf<EmailAttachmentPageUserControl>(view);
                        WhileOpen<Form>(dialog =>
                        {
                            // Fills in the attachment path in the open-file dialog's empty name
                            // box, matching only a plain ComboBox and not a derived type. Open
                            // then adds the file. leavesOpen is true because the dialog closes
                            // itself.
                            dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = attachment;
                            dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                        }, () => Control<RadButton>(attachments, "btnAdd").PerformClick(), true);
                        // The attachment tab counts the files that have been added.
                        Assert.Equal("Attachments (1)", pages.SelectedPage.Text);
                        pages.SelectedPage = PageOf<EmailMessagePageUserControl>(view);

                        // Saved under a name, then cleared and loaded back from the saved messages.
                        WhileOpen<Form>(input =>
                        {
                            Control<TextBox>(input, "tbValue").Text = description;
                            Find<SaveCloseUserControl>(input).btnSave.PerformClick();
                        }, () => Control<RadButton>(page, "btnSaveMessage").PerformClick(), true);
                        text.LoadMessageFromString("", true);
                        Control<TextBox>(page, "tbSubject").Text = "";
                        WhileOpen<Form>(load =>
                        {
                            var saved = Control<RadGridView>(load, "gvMain");
                            saved.Rows.Single(r => ((EmailSavedMessageDto)r.DataBoundItem).MessageDescription == description).IsSelected = true;
                            Find<SaveCloseUserControl>(load).btnSave.PerformClick();
                        }, () => Control<RadButton>(page, "btnLoadMessage").PerformClick(), true);
                        // The subject is back after the load, which shows the saved message was
                        // restored.
                        Assert.Equal("Club news", Control<TextBox>(page, "tbSubject").Text);

                        // Previewed before sending: the first merged message is shown, then Send All.
                        Control<RadToggleSwitch>(page, "tgPreview").Value = true;
                        var previewsBefore = Application.OpenForms.OfType<PreviewView>().ToList();
                        void Preview(object sender, EventArgs e)
                        {
                            var preview = Application.OpenForms.OfType<PreviewView>().FirstOrDefault(f => f.Visible && !previewsBefore.Contains(f));
                            if (preview == null) return;
                            Application.Idle -= Preview;
                            // Keeps the preview's text for the check below, then clicks the second
                            // item of the preview's send menu.
                            previewed = Find<TXTextControl.TextControl>(preview).Text;
                            ((RadMenuItem)Control<RadSplitButton>(preview, "btnSendOptions").Items[1]).PerformClick();
                        }
                        Application.Idle += Preview;
                        ((RadMenuItem)Control<RadSplitButton>(page, "btnSend").Items[0]).PerformClick();
                    }, sendButton.PerformClick, true);
                    Assert.Contains("Ann, the news.", previewed);
                    // Keeps settings from being collected while the button it was built with is
                    // still in use.
                    GC.KeepAlive(settings);
                }

                Assert.Contains("Email is queued and ready to send.\n\nChoose OK to close this window and send email. A notice will appear when the process is finished.", _f.Shown);
                // Sending ends in the background, so the test waits for the alert and then drops
                // its registrations.
                ClientFixture.WaitFor(() => done != null);
                Messenger.Default.Unregister(this);
                Assert.Contains("2 message(s) sent", done.AlertText);
                var mails = smtp.WaitForMessages(2);
                foreach (var name in new[] { "Ann", "Bob" })
                {
                    // Each mail is found by its recipient address in angle brackets, in lower
                    // case, and must be the only one for that address.
                    var mail = Assert.Single(mails, m => m.Contains($"<{name.ToLower()}@example.org>"));
                    Assert.Contains("Subject: Club news", mail);
                    Assert.Contains($"{name}, the news.", mail);
                    Assert.Contains("Regards, the club office", mail);
                    Assert.Contains("filename=club-news.txt", mail);
                    // The attachment is found as the base64 text of its file's bytes.
                    Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("the attached newsletter")), mail);
                }
            }
        }

        [Fact]
        public void Compose_WithoutAProfileOfTheUser_SaysOneMustBeMadeFirst()
        {
            // Gives every profile to user 1 and clears its global flag, so no profile is offered
            // to the user logged in here.
            _f.Sql($"UPDATE {MariaDbFixture.DatabaseFolder}.lst_email_profile SET user_sec_id = 1, global_ind = 'N'");

            // An empty recipient list is enough to open the compose window, and its profile box
            // must have nothing chosen.
            WhileOpen<EmailView>(view => Assert.Null(Control<RadDropDownList>(view, "ddProfile").SelectedValue),
                () => MefService.GetExportedValue<IViewService>().OpenDialogWithParm("EmailView", new ViewDataTDto<IEnumerable<EmailRecipientDto>>(new List<EmailRecipientDto>(), WorkspaceTypeEnum.Membership), null));

            Assert.Contains(_f.Shown, m => m.Contains("No email profiles have been defined. At least one email profile must be created before you will be able to send email."));
        }

        [Fact]
        public void Queue_ARecipientTheServerRefusesStaysQueuedWithItsError_AndANewMessageGoesToTheUnsentRecipient()
        {
            var ann = AddMember("Ann", "Able", "ann@example.org");
            // Cy's address is at the domain that the server refuses.
            var cy = AddMember("Cy", "Cole", "cy@bounce.example");
            using (var server = new RefusingSmtpServer("bounce.example"))
            {
                // Another user's global profile, which this user's queue is sent through.
                var profile = AddProfile(server.Port);
                // Gives the profile to user 1 but makes it global, so the current user's queue is
                // still sent through it.
                _f.Sql($"UPDATE {MariaDbFixture.DatabaseFolder}.lst_email_profile SET user_sec_id = 1, global_ind = 'Y' WHERE id = {profile.EmailProfileId}");
                var emailSvc = MefService.GetExportedValue<IEmailService>();
                emailSvc.Reset();
                // SetupQueue returns the new queue's id in OkReturnValue. The queue window row is
                // found by that id below.
                var queueId = (int)emailSvc.SetupQueue(new EmailQueueSetupDto { ProfileId = profile.EmailProfileId, FormatId = 1, PriorityId = 2, Subject = "AGM", RawMessage = "The AGM is on Friday.", IsPersonalized = true, WorkspaceTypeId = (int)WorkspaceTypeEnum.Membership, AttachmentList = new EmailAttachmentDto[0] }).OkReturnValue;
                foreach (var member in new[] { ann, cy })
                {
                    // Queues each member with a merged document of its own, addressed to that
                    // member's e-mail address.
                    emailSvc.QueuePersonalizedEmail(new MergedTextControlDocumentDto { RecordId = member.MemberId, RecordName = member.FirstName, ToAddress = member.Email, Document = "The AGM is on Friday." }, false);
                }

                EmailCompletedDesktopMessage done = null;
                var sending = false;
                Messenger.Default.Register<EmailQueueStartedMessage>(this, m => sending = true);
                Messenger.Default.Register<EmailQueueFinishedMessage>(this, m => sending = false);
                Messenger.Default.Register<EmailCompletedDesktopMessage>(this, m => done = m);
                emailSvc.SendActiveQueueMail();
                // The started message has already arrived when SendActiveQueueMail returns, while
                // the sending itself finishes later.
                Assert.True(sending);
                ClientFixture.WaitFor(() => done != null);
                Messenger.Default.Unregister(this);
                // The finished message must have arrived by the time of the completion alert.
                Assert.False(sending);
                Assert.Contains("1 message(s) sent, 1 failed.", done.AlertText);
                // The log file must name the refused recipient together with the server's 550
                // reply.
                Assert.Contains("ERROR Cy <cy@bounce.example>: the server refused the recipient (MailboxUnavailable, 550).", File.ReadAllText(done.LogFile));
                Assert.Contains(server.Received, m => m.Contains("<ann@example.org>"));

                // The queue window, as a workspace's Email Queue button opens it.
                WhileOpen<EmailQueueView>(view =>
                {
                    var queue = Find<EmailQueueUserControl>(view);
                    var queues = Control<MtGrid>(queue, "gvQueues");
                    var row = queues.Rows.Single(r => ((EmailQueueViewDto)r.DataBoundItem).QueueId == queueId);
                    row.IsSelected = true;
                    var listed = (EmailQueueViewDto)row.DataBoundItem;
                    // The queue counts as partly sent: 2 messages, of which 1 was sent.
                    Assert.Equal(("Partially Sent", 2, 1), (listed.EmailQueueStatusName, listed.MessageCount, listed.SentCount));
                    // With sent messages hidden, only Cy's failed message is listed.
                    Control<RadToggleSwitch>(queue, "tgShowSent").Value = false;
                    Control<RadButton>(queue, "btnShowEmail").PerformClick();
                    var unsent = (EmailQueueViewMessageDto)Assert.Single(Control<RadGridView>(queue, "gvMessages").Rows).DataBoundItem;
                    Assert.Equal(("cy@bounce.example", "Failed"), (unsent.RecipientEmail, unsent.EmailQueueStatusName));

                    // The context menu's only item opens a new message, which is addressed to the
                    // single unsent recipient.
                    WhileOpen<EmailView>(email => Assert.Equal("Addresses (1)", PageOf<EmailAddressPageUserControl>(email).Text),
                        ((RadMenuItem)queues.GetContextMenu().Items.Single()).PerformClick);

                    // With the sent messages shown, the new message still goes only to the unsent recipient.
                    Control<RadToggleSwitch>(queue, "tgShowSent").Value = true;
                    Control<RadButton>(queue, "btnShowEmail").PerformClick();
                    WhileOpen<EmailView>(email => Assert.Equal("Addresses (1)", PageOf<EmailAddressPageUserControl>(email).Text),
                        ((RadMenuItem)queues.GetContextMenu().Items.Single()).PerformClick);
                }, () => MefService.GetExportedValue<IViewService>().OpenDialogWithParm("EmailQueueView", new ViewDataTDto<WorkspaceTypeEnum>(WorkspaceTypeEnum.Membership), null));
            }
        }

        [Fact]
        public void SentMail_ListsAMailWithItsRecipients_ReloadsItIntoANewMessage_AndItsBouncedAddressIsRemovedFromTheMember()
        {
            var ann = AddMember("Ann", "Able", "ann@example.org");
            // Two addresses separated by "; ", the first one in mixed case. Only the first is
            // removed below.
            var cy = AddMember("Cy", "Cole", "Cy@Bounce.example; cy.cole@example.org");
            // Port 25 only gives the profile its name, since no mail is sent in this test.
            var profile = AddProfile(25);
            var attachment = Path.Combine(Path.GetTempPath(), "agm-agenda.txt");
            File.WriteAllText(attachment, "the agenda");
            var subject = "AGM " + Guid.NewGuid().ToString("N").Substring(0, 6);

            // Written as the compose window writes it when its profile keeps sent mail.
            var container = new EmailContainer(new[] { ann, cy }.Select(m => new EmailRecipientDto { RecordId = m.MemberId, ToName = m.FirstName, ToAddress = m.Email }).ToList(),
                WorkspaceTypeEnum.Membership, _f.DataSvc, MefService.GetExportedValue<IExceptionService>())
            {
                EmailType = new EmailTypeDto { EmailTypeId = 1 },
                AttachmentList = new BindingList<EmailAttachmentDto> { new EmailAttachmentDto { FileName = attachment, AttachmentContentId = Guid.NewGuid().ToString() } }
            };
            // Stores the mail, its two recipients and its attachment under the profile, the way a
            // sent message is kept.
            var written = MefService.GetExportedValue<ISentMailWriterService>().WriteSentMail(container, "<html><body>The AGM is on Friday.</body></html>", subject, 1, profile.EmailProfileId);
            Assert.True(written.IsOk, written.Message);

            WhileOpen<EmailView>(view =>
            {
                var page = Find<EmailMessagePageUserControl>(view);
                WhileOpen<Form>(sent =>
                {
                    Control<RadGridView>(sent, "gvList").Rows.Single(r => ((SentMailListDto)r.DataBoundItem).Subject == subject).IsSelected = true;
                    var mail = (SentMailChildViewModel)Find<SentMailChildUserControl>(sent).GetSourceViewModel();
                    Assert.Equal("Recipients: 2", mail.RecipientText);
                    // Each recipient is listed with the whole address text stored for that member.
                    Assert.Equal(new[] { "ann@example.org", "Cy@Bounce.example; cy.cole@example.org" }, mail.RecipientList.Select(r => r.SentToAddress));
                    Assert.Equal(attachment, Assert.Single(mail.AttachmentList).AttachmentName);
                    // Reloading puts the stored mail into the compose window, and its fields are
                    // checked below.
                    Control<RadButton>(sent, "btnReloadEmail").PerformClick();
                }, () => Control<RadButton>(view, "btnSentMail").PerformClick(), true);

                Assert.Equal(subject, Control<TextBox>(page, "tbSubject").Text);
                Assert.Equal("High", ((EmailPriorityDto)Control<RadDropDownList>(page, "ddPriority").SelectedValue).Description);
                Assert.Equal("The AGM is on Friday.", Find<TextControlUserControl>(page).GetDocumentText(false).Trim());
                Assert.Equal("Attachments (1)", PageOf<EmailAttachmentPageUserControl>(view).Text);
            }, () => MefService.GetExportedValue<IViewService>().OpenDialogWithParm("EmailView", new ViewDataTDto<IEnumerable<EmailRecipientDto>>(new List<EmailRecipientDto>(), WorkspaceTypeEnum.Membership), null));

            // Remove Address on the Members tab, moving the address to the member's comments.
            WhileOpen<RemoveEmailAddressView>(view =>
            {
                Control<TextBox>(view, "tbEmailAddress").Text = "cy@bounce.example";
                Control<RadToggleSwitch>(view, "tgMoveToComments").Value = true;
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                Assert.Equal("Updated: 1", Control<Control>(view, "lblResultText").Text);
            }, () => MefService.GetExportedValue<IViewService>().OpenDialog(ExportKeys.EmailRemoveAddress, null));
            var member = _f.DataSvc.Get<MemberDto>(cy.MemberId);
            // Only the other address is kept. The removed one is moved into the comments with its
            // case as stored.
            Assert.Equal("cy.cole@example.org", member.Email);
            Assert.Contains("Not Valid: Cy@Bounce.example", member.Comments);
        }

        [Fact]
        public void ProgramMail_APasswordResetGoesThroughTheDefaultProfile_WhicheverUserItBelongsTo()
        {
            using (var smtp = new SendMailTests.SmtpReceiver(MariaDbFixture.GetFreePort()))
            {
                var profile = AddProfile(smtp.Port);
                // Gives the profile to user 1 while keeping it the default. The reset mail must
                // still go through it.
                _f.Sql($"UPDATE {MariaDbFixture.DatabaseFolder}.lst_email_profile SET user_sec_id = 1 WHERE id = {profile.EmailProfileId}");

                // As the login window sends it.
                var result = new SupportEmailService(_f.DataSvc).SendPasswordResetEmail(new ForgotPwdDto
                {
                    UserName = "ann", UserEmail = "ann@example.org", SecurePass = SecureStringService.ConvertToSecureString("temp-pw")
                });

                Assert.True(result.IsOk, result.Message);
                var mail = Assert.Single(smtp.WaitForMessages(1));
                Assert.Contains("To: ann@example.org", mail);
                // The temporary password is sent as plain text in the mail.
                Assert.Contains("Temporary password: temp-pw", mail);
            }
        }

        #region Helpers

        private MemberDto AddMember(string first, string last, string email)
        {
            // Update writes the new MemberId back into the object, and tests use it to select and
            // delete the member.
            var member = new MemberDto { FirstName = first, LastName = last, Email = email, StatusId = 1, StartDate = DateTime.Today };
            var result = _f.DataSvc.Update(member);
            Assert.True(result.IsOk, result.Message);
            return member;
        }

        /// <summary>
        /// Stores a profile for a server on this machine as the only default one.
        /// </summary>
        private EmailProfileDto AddProfile(int port)
        {
            // Clearing every default flag first means the profile that is about to be added is the
            // one the compose window preselects.
            _f.Sql($"UPDATE {MariaDbFixture.DatabaseFolder}.lst_email_profile SET default_ind = 'N'");
            var profile = new EmailProfileDto
            {
                ProfileName = "Local " + port, FromName = "Club Office", FromAddress = "office@example.org", ReplyToAddress = "office@example.org",
                SmtpServerAddress = "127.0.0.1", SmtpServerPort = port, UserSecId = _f.DataSvc.CurrentUserId, IsDefault = true, IsSaveSentMail = true
            };
            Assert.True(_f.DataSvc.Update(profile).IsOk);
            return profile;
        }

        /// <summary>
        /// Walks up the parent chain to the nearest MtUserControlBase and reads the private
        /// _errorProvider field of its ValidationSvc by reflection. The control must sit inside
        /// such a user control.
        /// </summary>
        private static string ErrorOf(Control control)
        {
            var owner = control.Parent;
            while (!(owner is MtUserControlBase)) owner = owner.Parent;
            var validation = ((MtUserControlBase)owner).ValidationSvc;
            var provider = (ErrorProvider)validation.GetType().GetField("_errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(validation);
            return provider.GetError(control);
        }

        /// <summary>
        /// The page is the direct parent of the user control that it hosts.
        /// </summary>
        private static RadPageViewPage PageOf<T>(Control view) where T : Control => (RadPageViewPage)Find<T>(view).Parent;

        /// <summary>
        /// Searches every depth by name. Single throws unless exactly one control has that name,
        /// and the cast throws if it is of another type.
        /// </summary>
        private static T Control<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        /// <summary>
        /// Searches depth-first in the order of Controls and returns the first match, or null when
        /// none is found.
        /// </summary>
        private static T Find<T>(Control root) where T : class
        {
            foreach (Control control in root.Controls)
            {
                var found = control as T ?? Find<T>(control);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would; a window that closes itself
        /// (leavesOpen) is closed after a minute if it has not.
        /// </summary>
        private void WhileOpen<TForm>(Action<TForm> check, Action open, bool leavesOpen = false) where TForm : Form
        {
            // Windows that are open before the call are listed, so only a window this call opens
            // is checked.
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 60000 };
            void OnIdle(object sender, EventArgs e)
            {
                // Runs on every idle pass until a new, visible window of the type appears.
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                // Removing the handler first makes the check run only once, even while the window
                // stays open.
                Application.Idle -= OnIdle;
                // An exception thrown inside the modal loop would not reach the test, so it is
                // kept and rethrown after open returns.
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                // The window is closed unless it is expected to close itself. A failed check
                // closes it in either case.
                if (!leavesOpen || failure != null)
                {
                    form.Close();
                    return;
                }

                // After a minute, a window that should have closed itself is closed, and the test
                // fails.
                timer.Tick += (s, a) => { timer.Stop(); failure = new Exception(typeof(TForm).Name + " stayed open."); form.Close(); };
                timer.Start();
            }
            Application.Idle += OnIdle;
            // open returns only once the window has closed. The finally block removes the handler
            // if the window never appeared.
            try { open(); }
            finally { Application.Idle -= OnIdle; timer.Dispose(); }
            // The failure is thrown again with every message the client displayed added to it.
            if (failure != null) throw new Exception(failure.Message + string.Join("\n", _f.Shown), failure);
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        /// <summary>
        /// A mail server on a port of this machine that accepts every message except to the given
        /// domain, whose recipients it refuses as a mailbox that is not there.
        /// </summary>
        private sealed class RefusingSmtpServer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port, which Port reads back after Start.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

            public RefusingSmtpServer(string refusedDomain)
            {
                _listener.Start();
                // One background thread serves one connection at a time until the listener is
                // stopped.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            using (var client = _listener.AcceptTcpClient())
                            using (var reader = new StreamReader(client.GetStream()))
                            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                            {
                                writer.WriteLine("220 localhost");
                                string line;
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // Commands are upper-cased so that they match in any case.
                                    var command = line.ToUpperInvariant();
                                    if (command.StartsWith("DATA"))
                                    {
                                        writer.WriteLine("354 go ahead");
                                        var message = new StringBuilder();
                                        while ((line = reader.ReadLine()) != null && line != ".") message.AppendLine(line);
                                        // The list is locked because this thread writes it while
                                        // the test thread reads it.
                                        lock (Received) Received.Add(message.ToString());
                                    }

                                    writer.WriteLine(command.StartsWith("QUIT") ? "221 bye"
                                        : command.StartsWith("RCPT") && command.Contains("@" + refusedDomain.ToUpperInvariant()) ? "550 Mailbox unavailable" : "250 OK");
                                    if (command.StartsWith("QUIT")) break;
                                }
                            }
                        }
                    }
                    catch (SocketException) { }
                    catch (ObjectDisposedException) { }
                }) { IsBackground = true }.Start();
            }

            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public List<string> Received { get; } = new List<string>();

            /// <summary>
            /// Stopping the listener makes the accept call throw, which ends the serving thread
            /// through its catch blocks.
            /// </summary>
            public void Dispose() => _listener.Stop();
        }

        #endregion
    }
}
