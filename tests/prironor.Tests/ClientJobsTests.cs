/*
 * These tests drive the client's work from first run to exit through its real view models, views
 * and MEF services against the shared ClientFixture. Each test builds a view model with _f.Init,
 * or a MainView, sets the fields a user would fill in, and calls the command a button would call.
 * Results are read from Messenger messages, from the texts the fixture records in Shown, and from
 * SQL on the fixture's database. Tests that must wait for background work register with Messenger
 * first and poll with ClientFixture.WaitFor. They unregister afterwards so later tests don't reach
 * a stale instance.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.CSharp;
using prironor.Client.Common.Services;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Client.Common.Views.Frame;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.ViewData.ReportData;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Services;
using Telerik.WinControls;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The main client's jobs from its start to its exit, through its own view models and services
    /// as its MefAppBootstrapper joins them, on the fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class ClientJobsTests
    {
        /// <summary>
        /// The fixture is shared by every class in the "Client" collection, so its Shown list,
        /// AnswerYes flag, login state and database all carry over from one test to the next.
        /// </summary>
        private readonly ClientFixture _f;

        public ClientJobsTests(ClientFixture fixture)
        {
            _f = fixture;
            // xUnit builds a new instance for each test, so this reset runs before every test:
            // Shown starts empty and every prompt is answered No unless a test says otherwise.
            _f.Shown.Clear();
            _f.AnswerYes = false;
        }

        [Fact]
        public void Welcome_CreatesANewLocalDatabaseAndItsProfile()
        {
            WelcomeProfileReadyMessage ready = null;
            // The registration comes before RunTool because the ready message may come from the
            // tool's background work and would be missed if it arrived first.
            Messenger.Default.Register<WelcomeProfileReadyMessage>(this, m => ready = m);
            // The progress callback is left empty: the test checks only the result.
            var vm = _f.Init(new WelcomeCreateViewModel(_f.SvcPkg, MefService.GetExportedValue<IDirectoryService>(), (step, text) => { }));
            vm.CreateDatabaseSettings.DatabaseName = "welcomedb";
            vm.CreateDatabaseSettings.NewUserName = "owner";
            vm.PasswordData.Password = "owner-pw";
            vm.PasswordData.ConfirmPassword = "owner-pw";

            vm.RunTool();

            // The wait also ends as soon as any message is shown, so a failure is reported with
            // its text and doesn't run out the timeout.
            ClientFixture.WaitFor(() => ready != null || _f.Shown.Any());
            Messenger.Default.Unregister(this);
            Assert.True(ready != null, string.Join("\n", _f.Shown));
            Assert.Equal(WelcomeActionEnum.LocalDatabase, ready.WelcomeAction);
            // A new FrameViewModel reads the profiles again, so finding "welcomedb" shows the
            // profile was saved and not only kept in memory.
            var frame = _f.Init(new FrameViewModel(_f.SvcPkg, MefService.GetExportedValue<ILicenseHelperService>(), MefService.GetExportedValue<IIdleService>()));
            Assert.Contains(frame.GetExistingProfiles().DatabaseProfiles, p => p.DatabaseFolder == "welcomedb");
        }

        [Fact]
        public void Login_WrongPasswordIsRefused_RightOneLogsIn()
        {
            // The data service logs in first, because the view model takes its LoginDto from
            // _f.DataSvc.
            _f.Db.LoginToTestDatabase();
            LoginResultMessage loggedIn = null;
            Messenger.Default.Register<LoginResultMessage>(this, m => loggedIn = m);
            var vm = _f.Init(new LoginViewModel(_f.SvcPkg, MefService.GetExportedValue<LicenseDto>(), _f.DataSvc.Get<LoginDto>()));
            vm.SelectedDatabaseProfile = vm.DatabaseProfileList.Single(p => p.DatabaseFolder == MariaDbFixture.DatabaseFolder);
            vm.UserName = MariaDbFixture.AdminUser;

            vm.Password = "not-the-password";
            vm.Login();
            // The Forgot Password link only appears after a refused login, so its visibility shows
            // the wrong password has been handled.
            ClientFixture.WaitFor(() => vm.IsForgotPasswordLinkVisible);
            Assert.Contains("Unable to login. The user name or password is not valid.", _f.Shown);
            // Forgot Password asks first, then needs the internet to mail a new password: here there is none.
            _f.AnswerYes = true;
            vm.SendForgotPasswordEmail();
            Assert.Contains("No internet connection available.", _f.Shown);

            vm.Password = MariaDbFixture.AdminPassword;
            vm.Login();
            // The successful login reports itself through LoginResultMessage, so the registration
            // above captures it.
            ClientFixture.WaitFor(() => loggedIn != null);
            Messenger.Default.Unregister(this);
            Assert.True(loggedIn.IsLoggedIn, string.Join("\n", _f.Shown));
            Assert.Equal("Login Successful", vm.StatusText);
            // No other computer holds a seat, so the unlicensed client (no seats) may log in.
            Assert.Equal(0, _f.DataSvc.Get<LoggedInUserCountDto>(IpService.GetLocalIpAddress()).ActiveUserCount);
        }

        [Fact]
        public void MainWindow_ShowsTheEditionsRibbonTabsAndTheDatabaseInItsTitle()
        {
            _f.LogIn();
            using (var view = new MainView())
            {
                // The window is on screen before its login, so its handle exists.
                Assert.NotEqual(IntPtr.Zero, view.Handle);
                // The ribbon is set up before the login message is sent, so the tabs exist when
                // the view reacts to it.
                MefService.GetExportedValue<RibbonService>().SetupRibbonBars(view);
                // This sends the message the login window would send, with the current user,
                // success, and the fixture's database folder that the title must show.
                Messenger.Default.Send(new LoginResultMessage(_f.DataSvc.CurrentUserId, true, MariaDbFixture.DatabaseFolder));

                Assert.StartsWith(ApplicationService.ApplicationName + " ", view.Text);
                Assert.EndsWith("(" + MariaDbFixture.DatabaseFolder + ")", view.Text);
                // The standard edition has no Front Desk and no Documents.
                Assert.All(new[] { view.tabHome, view.tabMembers, view.tabGroups, view.tabActivities, view.tabReports },
                    tab => Assert.Equal(ElementVisibility.Visible, tab.Visibility));
                Assert.Equal(ElementVisibility.Collapsed, view.tabFrontDesk.Visibility);
                Assert.Equal(ElementVisibility.Collapsed, view.tabDocuments.Visibility);
                Assert.True(view.tabHome.IsSelected);
                // The view stops receiving messages before it is disposed, so later messages
                // cannot reach a disposed window.
                Messenger.Default.Unregister(view);
            }
        }

        [Fact]
        public void ProgramInfo_ReadsTheProgramAndDatabaseVersions()
        {
            _f.Db.LoginToTestDatabase();
            var vm = _f.Init(new ProgramInfoViewModel(_f.SvcPkg));
            Assert.NotNull(vm.DatabaseVersionDto);
            // The release date must match in the short date format of the current culture.
            Assert.Equal(ApplicationService.ReleaseDate.ToShortDateString(), vm.ReleaseDate);
        }

        [Fact]
        public void TipOfTheDay_ShowsTheNextTipAndRemembersIt()
        {
            _f.Db.LoginToTestDatabase();
            // The program's own tips file; tip 1 is the heading tip and professional tips are skipped.
            var tips = XDocument.Load(Path.Combine(ApplicationService.AppDirectory, "tod.xml")).Root.Elements("Tip")
                .Where(t => (string)t.Attribute("Id") != "1" && (string)t.Attribute("IsPro") != "true")
                .Select(t => new { Id = (string)t.Attribute("Id"), Text = t.Value.Replace("{CR}", "\n") }).ToList();

            // This test expects the tip preference to begin at the first eligible tip, so the view
            // model opens on tips[0].
            var vm = _f.Init(new TipOfTheDayViewModel(_f.SvcPkg));
            Assert.Equal(tips[0].Text, vm.TipText);
            vm.ShowNextTip();
            Assert.Equal(tips[1].Text, vm.TipText);
            // Saving stores the Id of the tip now shown, tips[1], and not its text.
            vm.SaveChanges();
            Assert.Equal(tips[1].Id, _f.DataSvc.GetPreference(Preference.LastUserTipOfDay).PreferenceValue);
        }

        [Fact]
        public void ChangePassword_ChecksTheOldOneAndTakesTheNewOneTwice()
        {
            _f.Db.LoginToTestDatabase();
            var user = _f.DataSvc.Get<UserSecDto>(_f.DataSvc.CurrentUserId);
            var vm = _f.Init(new ChangePasswordViewModel(_f.SvcPkg, user, ChangePasswordMode.UserDriven));
            vm.PasswordData.Password = "new-pw";
            vm.PasswordData.ConfirmPassword = "new-pw";

            vm.CurrentPassword = "wrong";
            // SaveChanges returns false when the current password is wrong, even though the new
            // password matches its confirmation.
            Assert.False(vm.SaveChanges());
            vm.CurrentPassword = MariaDbFixture.AdminPassword;
            Assert.True(vm.SaveChanges());
            Assert.Contains("The password has been changed. The new password will be required for the next login.", _f.Shown);

            // A fresh LoginCommand on a profile built with "new-pw" shows that the database itself
            // now accepts the new password.
            Assert.True(_f.DataSvc.Command(new LoginCommand(_f.Db.Profile(MariaDbFixture.DatabaseFolder, "new-pw"), null)).IsOk);
            // Back to the fixture's password for the other tests.
            var back = _f.Init(new ChangePasswordViewModel(_f.SvcPkg, _f.DataSvc.Get<UserSecDto>(_f.DataSvc.CurrentUserId), ChangePasswordMode.UserDriven));
            back.CurrentPassword = "new-pw";
            back.PasswordData.Password = MariaDbFixture.AdminPassword;
            back.PasswordData.ConfirmPassword = MariaDbFixture.AdminPassword;
            Assert.True(back.SaveChanges());
        }

        [Fact]
        public void UpdateCheck_OpensOnItsMessageWithoutInternet()
        {
            var vm = new UpdateCheckViewModel(_f.SvcPkg, MefService.GetExportedValue<IDirectoryService>(), MefService.GetExportedValue<IUpdateCheckService>());
            // With no internet, Initialize reports its result as a cancel and shows the message
            // instead of opening.
            var result = _f.Initialize(vm);
            Assert.True(result.IsCancel);
            Assert.Contains("No internet connection available.", _f.Shown);
        }

        [Fact]
        public void Exit_PromptsForBackupLaunchesTheToolkitAndLogsOut()
        {
            _f.LogIn();
            var userId = _f.DataSvc.CurrentUserId;
            var backupInterval = _f.DataSvc.GetPreference(Preference.DatabaseBackupInterval);
            // The backup interval is 7 days and the last backup was 10 days ago, so the backup is
            // 3 days overdue and BeforeClose must ask about it.
            backupInterval.PreferenceValue = "7";
            Assert.True(_f.DataSvc.SetPreference(backupInterval).IsOk);
            var lastBackup = _f.DataSvc.GetPreference(Preference.DatabaseLastBackup);
            // The date is stored in yyyy-MM-dd form, whatever the culture, while the prompt
            // checked below shows it in the short date format.
            lastBackup.PreferenceValue = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd");
            Assert.True(_f.DataSvc.SetPreference(lastBackup).IsOk);

            // The Toolkit stands in the working folder as a small program that writes its command line.
            var folder = Directory.CreateDirectory(Path.Combine(_f.Db.RootDirectory, "toolkit")).FullName;
            var toolkit = Path.Combine(folder, ApplicationService.ToolkitExeName);
            // The compiled program writes its arguments, joined by spaces, to its own path plus
            // ".log", so the test can read the command line the client passed.
            var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = toolkit },
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(System.Reflection.Assembly.GetEntryAssembly().Location + \".log\", string.Join(\" \", a)); } }");
            Assert.False(compiled.Errors.HasErrors);
            var exitAsked = false;
            Messenger.Default.Register<ForceApplicationExitMessage>(this, m => exitAsked = true);
            var workingDirectory = Directory.GetCurrentDirectory();
            // The client starts the Toolkit from the current directory, so the directory is
            // switched to the test folder for the close. The current directory belongs to the
            // whole process, so the finally block always restores it.
            Directory.SetCurrentDirectory(folder);
            try
            {
                using (var view = new MainView())
                {
                    Assert.NotEqual(IntPtr.Zero, view.Handle);
                    var listener = MefService.GetExportedValue<IMainFrameMessageListenerService>();
                    // The listener is bound to the window before the close, because it carries the
                    // exit and Toolkit requests to the window.
                    listener.Initialize(view);
                    var frame = _f.Init(new FrameViewModel(_f.SvcPkg, MefService.GetExportedValue<ILicenseHelperService>(), MefService.GetExportedValue<IIdleService>()));
                    // Answering Yes accepts the backup prompt, and that is what launches the
                    // Toolkit.
                    _f.AnswerYes = true;

                    // True means the client allows the close.
                    Assert.True(frame.BeforeClose());
                    Messenger.Default.Unregister(view);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(workingDirectory);
                Messenger.Default.Unregister(this);
            }

            Assert.Contains($"The last database backup was on {DateTime.Today.AddDays(-10).ToShortDateString()}.\n\nWould you like to open the Database Toolkit to do this now?", _f.Shown);
            Assert.True(exitAsked);
            // The file can exist before its text is written, so the test waits first for the file
            // and then for text in it.
            ClientFixture.WaitFor(() => File.Exists(toolkit + ".log"), 30);
            ClientFixture.WaitFor(() => File.ReadAllText(toolkit + ".log").Length > 0, 10);
            // The Toolkit gets the database folder and the numeric value of
            // ToolkitToolType.BackupDatabase, separated by a space.
            Assert.Equal(MariaDbFixture.DatabaseFolder + " " + (int)ToolkitToolType.BackupDatabase, File.ReadAllText(toolkit + ".log"));

            // The exit handler is called directly with no sender. Its effect is read back from the
            // user_sec row: login_ind must be "N" for the user who was logged in.
            ApplicationBase.OnApplicationExit(null, EventArgs.Empty);
            Assert.Equal("N", _f.Sql($"SELECT login_ind FROM {MariaDbFixture.DatabaseFolder}.user_sec WHERE id = {userId}"));
        }

        [Fact]
        public void LoginCancel_EndsTheClientProcess()
        {
            _f.LogIn();
            // The client's own Program runs in a starter beside it in bin/, which clicks the login
            // window's Cancel once the window is on screen.
            var starter = Path.Combine(ProgramRunner.BinDir, "cancel-login-" + Guid.NewGuid().ToString("N") + ".exe");
            // The starter polls every 500 ms for a visible form named LoginView and clicks its
            // CancelButton once. The timer only starts when the message loop first goes idle. The
            // client's non-public static Program.Main is then run by reflection in the same
            // process, with the starter's arguments.
            var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters(new[] { "System.dll", "System.Core.dll", "System.Windows.Forms.dll" }) { GenerateExecutable = true, OutputAssembly = starter },
                @"using System; using System.IO; using System.Linq; using System.Reflection; using System.Windows.Forms;
                static class P { [STAThread] static void Main(string[] a) {
                    var timer = new Timer { Interval = 500 };
                    timer.Tick += (s, e) => { var login = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == ""LoginView"" && f.Visible);
                        if (login != null) { timer.Stop(); login.CancelButton.PerformClick(); } };
                    Application.Idle += (s, e) => timer.Start();
                    Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ""prironor.Client.exe"")).GetType(""prironor.Client.Program"")
                        .GetMethod(""Main"", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { a }); } }");
            Assert.False(compiled.Errors.HasErrors, string.Join("\n", compiled.Errors.Cast<CompilerError>()));
            // The starter is now the entry program, so .NET reads its configuration from the
            // starter's name plus ".config". Copying the client's config there gives it the
            // client's settings.
            File.Copy(Path.Combine(ProgramRunner.BinDir, "prironor.Client.exe.config"), starter + ".config");
            // The starter runs under mono, with bin/ as its working folder so it finds
            // prironor.Client.exe beside it.
            var psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + starter + "\"") { UseShellExecute = false, WorkingDirectory = ProgramRunner.BinDir };
            // The environment variable points the client at the fixture's configuration folder.
            psi.EnvironmentVariables["PRIRONOR_CONFIG_DIR"] = _f.Db.ConfigDirectory;
            using (var client = System.Diagnostics.Process.Start(psi))
            {
                try
                {
                    // The limit is 60000 ms; the client is expected to end on its own after
                    // Cancel.
                    Assert.True(client.WaitForExit(60000), "The client still runs after its login was cancelled.");
                }
                finally
                {
                    // A process that is still running is killed before its files are deleted, so
                    // it doesn't outlive the test or lock the starter.
                    if (!client.HasExited) client.Kill();
                    File.Delete(starter);
                    File.Delete(starter + ".config");
                }
            }
        }
    }
}
