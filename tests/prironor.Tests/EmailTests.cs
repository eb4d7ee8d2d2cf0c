using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using prironor.Client.Common.Ribbon.Members;
using prironor.Client.Common.UserControls.Email;
using prironor.Client.Common.UserControls.TextControl;
using prironor.Client.Common.ViewModels.Email;
using prironor.Client.Common.Views.Email;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.UserControls;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Messages.DesktopAlert;
using prironor.Shared.Services;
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

        public EmailTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = true;
            _f.LogIn();
        }

        [Fact]
        public void Compose_ToTwoSelectedMembers_WithFieldAttachmentSignatureAndSavedMessage_QueuesAndSendsEach()
        {
            var ann = AddMember("Ann", "Able", "ann@example.org");
            var bob = AddMember("Bob", "Best", "bob@example.org");
            var attachment = Path.Combine(Path.GetTempPath(), "club-news.txt");
            File.WriteAllText(attachment, "the attached newsletter");
            var description = "News " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var smtp = new SendMailTests.SmtpReceiver(MariaDbFixture.GetFreePort()))
            {
                var profile = AddProfile(smtp.Port);
                Assert.True(_f.DataSvc.Update(new EmailSignatureDto { EmailProfileId = profile.EmailProfileId, TextSignature = "The office", HtmlSignature = Encoding.UTF8.GetBytes("<html><body>Regards, the club office</body></html>") }).IsOk);
                EmailCompletedDesktopMessage done = null;
                Messenger.Default.Register<EmailCompletedDesktopMessage>(this, m => done = m);
                // The Professional edition's Send Email button on the Members tab.
                var sendButton = new RadButtonElement();
                var edition = ApplicationService.ApplicationType;
                ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
                var settings = new ButtonMemberSendEmailSettings(MefService.GetExportedValue<ISecurityService>(), sendButton);
                ApplicationService.ApplicationType = edition;
                using (var list = MefService.GetExportedValue<Form>("MembershipListView"))
                {
                    list.Show();
                    var grid = (RadGridView)list.Controls.Find("gvMain", true).Single();
                    ClientFixture.WaitFor(() => grid.Rows.Count > 1);
                    foreach (var row in grid.Rows)
                    {
                        row.IsSelected = new[] { ann.MemberId, bob.MemberId }.Contains(((WorkspaceListDto)row.DataBoundItem).RecordId);
                    }

                    Assert.True(sendButton.Enabled);
                    WhileOpen<EmailView>(view =>
                    {
                        Assert.Equal("Addresses (2)", PageOf<EmailAddressPageUserControl>(view).Text);
                        var page = Find<EmailMessagePageUserControl>(view);
                        Assert.Equal(profile.EmailProfileId, ((EmailProfileDto)Control<RadDropDownList>(page, "ddProfile").SelectedValue).EmailProfileId);
                        Control<TextBox>(page, "tbSubject").Text = "Club news";
                        var text = Find<TextControlUserControl>(page);
                        text.LoadMessageFromString(", the news.", true);
                        var fields = _f.DataSvc.GetCollection<DocumentFieldDto>((int)WorkspaceTypeEnum.Membership, (int)DocumentFieldTypeEnum.EmailSubject);
                        Messenger.Default.Send(new DocumentFieldSelectedMessage(fields.Single(f => f.DisplayName == "First Name")));

                        var attachments = Find<EmailAttachmentPageUserControl>(view);
                        var pages = Control<RadPageView>(view, "PageView");
                        pages.SelectedPage = PageOf<EmailAttachmentPageUserControl>(view);
                        WhileOpen<Form>(dialog =>
                        {
                            dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = attachment;
                            dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                        }, () => Control<RadButton>(attachments, "btnAdd").PerformClick(), true);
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
                        Assert.Equal("Club news", Control<TextBox>(page, "tbSubject").Text);

                        ((RadMenuItem)Control<RadSplitButton>(page, "btnSend").Items[0]).PerformClick();
                    }, sendButton.PerformClick, true);
                    GC.KeepAlive(settings);
                }

                Assert.Contains("Email is queued and ready to send.\n\nChoose OK to close this window and send email. A notice will appear when the process is finished.", _f.Shown);
                ClientFixture.WaitFor(() => done != null);
                Messenger.Default.Unregister(this);
                Assert.Contains("2 message(s) sent", done.AlertText);
                var mails = smtp.WaitForMessages(2);
                foreach (var name in new[] { "Ann", "Bob" })
                {
                    var mail = Assert.Single(mails, m => m.Contains($"<{name.ToLower()}@example.org>"));
                    Assert.Contains("Subject: Club news", mail);
                    Assert.Contains($"{name}, the news.", mail);
                    Assert.Contains("Regards, the club office", mail);
                    Assert.Contains("filename=club-news.txt", mail);
                    Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("the attached newsletter")), mail);
                }
            }
        }

        #region Helpers

        private MemberDto AddMember(string first, string last, string email)
        {
            var member = new MemberDto { FirstName = first, LastName = last, Email = email, StatusId = 1, StartDate = DateTime.Today };
            var result = _f.DataSvc.Update(member);
            Assert.True(result.IsOk, result.Message);
            return member;
        }

        private EmailProfileDto AddProfile(int port)
        {
            var profile = new EmailProfileDto
            {
                ProfileName = "Local " + port, FromName = "Club Office", FromAddress = "office@example.org", ReplyToAddress = "office@example.org",
                SmtpServerAddress = "127.0.0.1", SmtpServerPort = port, UserSecId = _f.DataSvc.CurrentUserId, IsDefault = true, IsSaveSentMail = true
            };
            Assert.True(_f.DataSvc.Update(profile).IsOk);
            return profile;
        }

        private static void Dump(Control c, string ind)
        {
            Console.WriteLine(ind + c.GetType().FullName + " '" + c.Text + "' " + c.Name);
            foreach (Control x in c.Controls) Dump(x, ind + "  ");
        }

        private static RadPageViewPage PageOf<T>(Control view) where T : Control => (RadPageViewPage)Find<T>(view).Parent;

        private static T Control<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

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
        private static void WhileOpen<TForm>(Action<TForm> check, Action open, bool leavesOpen = false) where TForm : Form
        {
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            var timer = new Timer { Interval = 60000 };
            void OnIdle(object sender, EventArgs e)
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                Application.Idle -= OnIdle;
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                if (!leavesOpen || failure != null)
                {
                    form.Close();
                    return;
                }

                timer.Tick += (s, a) => { timer.Stop(); failure = new Exception(typeof(TForm).Name + " stayed open."); form.Close(); };
                timer.Start();
            }
            Application.Idle += OnIdle;
            try { open(); }
            finally { Application.Idle -= OnIdle; timer.Dispose(); }
            if (failure != null) throw new Exception(failure.Message, failure);
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        #endregion
    }
}
