/*
 * Drives the Database Toolkit window page by page, as a user would, and checks each job against a
 * private MariaDB server and the saved profiles. The constructor opens a fresh window for each
 * test and Dispose closes it, so every test starts with new pages, new prompts and no picked
 * profile. ToolkitWindow reaches controls by their private field names through reflection, sets
 * text and selections, and clicks the Run or Save button. It then pumps the WinForms message loop
 * until the page's view model shows its results. Scalar reads what each job left in the database
 * over a direct root connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Database Toolkit's jobs, each done from its page of the Toolkit window as a user does it,
    /// on the private MariaDB of <see cref="MariaDbFixture"/>. The window is composed and opened as
    /// the program opens it (the Toolkit's own MEF bootstrapper, project and command line); prompts
    /// are answered with OK and notifications recorded through the messenger, where the program's
    /// message-box service would show them.
    /// </summary>
    [Collection("MariaDb")]
    public class ToolkitJobsTests : IDisposable
    {
        /// <summary>
        /// Gives the server's port and a scratch folder for backups and script files.
        /// </summary>
        private readonly MariaDbFixture _db;
        /// <summary>
        /// xUnit builds the class once per test method, so each test gets its own window.
        /// </summary>
        private readonly ToolkitWindow _tk;

        public ToolkitJobsTests(MariaDbFixture db)
        {
            _db = db;
            // An empty argument array is a start with no command line; the command-line test
            // reopens the window with arguments instead.
            _tk = ToolkitWindow.Open(new string[0]);
        }

        public void Dispose()
        {
            // Close does nothing on a window that is already disposed, as it is after the
            // command-line test closes it itself.
            _tk.Close();
        }

        [Fact]
        public void ServerCheck_AtStartAndCheckAgain_FindsTheServerRunning()
        {
            // The server-check panel is reached only as a Control, so its IsServerRunning property
            // is read through dynamic.
            var panel = _tk.Field<Control>("ucServerNotRunning");
            Assert.True((bool)((dynamic)panel).IsServerRunning);
            // With the server found, the tool pages must be usable, so the page view has to be
            // enabled.
            Assert.True(_tk.Field<Control>("toolkitPageView").Enabled);

            // Check Again is clicked, then 500 ms of pumping with a condition that never holds
            // lets the recheck's events run before the flag is read again.
            ToolkitWindow.Field<Control>(panel, "btnCheckAgain").PerformClickOnControl();
            ToolkitWindow.Pump(() => false, 500);

            Assert.True((bool)((dynamic)panel).IsServerRunning);
        }

        [Fact]
        public void CreateDatabase_BuildsTheDatabase_WritesItsUserAndProfile()
        {
            // The helper fills all four fields, runs the page and already asserts the Created!
            // message; the checks below cover what it left behind.
            IToolkitViewModel vm = _tk.CreateDatabase("tkcreate", "tkowner", "Secret#1");

            Assert.Equal("Database \"tkcreate\" Created!", vm.ResultMessage);
            Assert.NotNull(_tk.Profile("tkcreate"));
            // A created database holds its full set of tables, not an empty schema, so the table
            // count must exceed the threshold.
            Assert.True(Scalar<long>("select count(*) from information_schema.tables where table_schema = 'tkcreate'") > 50);
            // The user named on the page is written into the new database's user_sec table exactly
            // once.
            Assert.Equal(1L, Scalar<long>("select count(*) from tkcreate.user_sec where username = 'tkowner'"));
        }

        [Fact]
        public void CreateDatabase_EmptyNameOrPasswordsThatDiffer_AreRefused()
        {
            var uc = _tk.OpenPage("pageCreateNewDatabase", "tbDatabaseName");
            // dynamic gives access to IsRunToolAllowed, which the IToolkitViewModel interface does
            // not expose.
            dynamic vm = uc.GetToolViewModel();

            // First case: an empty database name with matching passwords. The view model's run
            // flag and the form's validation must both refuse it.
            _tk.Type(uc, "tbDatabaseName", "");
            _tk.Type(uc, "tbUserName", "tkowner");
            _tk.Type(uc, "tbPassword", "one");
            _tk.Type(uc, "tbConfirmPassword", "one");
            Assert.False((bool)vm.IsRunToolAllowed);
            Assert.False(((ContainerControl)uc).ValidateChildren());

            // Second case: the name is now filled in, but the confirmation no longer matches the
            // password.
            _tk.Type(uc, "tbDatabaseName", "tknomatch");
            _tk.Type(uc, "tbConfirmPassword", "two");
            Assert.False((bool)vm.IsRunToolAllowed);
            Assert.False(((ContainerControl)uc).ValidateChildren());

            // Run was never clicked, so neither a profile nor a schema of that name may exist.
            Assert.Null(_tk.Profile("tknomatch"));
            Assert.Equal(0L, Scalar<long>("select count(*) from information_schema.schemata where schema_name = 'tknomatch'"));
        }

        [Fact]
        public void Backup_WritesADumpAndSavesTheLastBackupDateAndFolder()
        {
            _tk.CreateDatabase("tkbackup", "tkowner", "Secret#1");
            // Directory.CreateDirectory returns the folder if it already exists, so a rerun reuses
            // it.
            string folder = Directory.CreateDirectory(Path.Combine(_db.RootDirectory, "backups")).FullName;

            IToolkitViewModel result = _tk.BackupDatabase("tkbackup", folder, "tkbackup.sql");

            // Backup reports success in ResultMessage, and the dump is then read from the folder
            // and file name typed on the page.
            Assert.Contains("created successfully", result.ResultMessage);
            string dump = File.ReadAllText(Path.Combine(folder, "tkbackup.sql"));
            // Only the last 200 characters are searched, so the completion marker must sit at the
            // end of the dump. Math.Max keeps Substring valid for a shorter dump; a 150-character
            // dump is searched from index 0.
            Assert.Contains("Dump completed", dump.Substring(Math.Max(0, dump.Length - 200)));
            DatabaseProfileDto profile = _tk.Profile("tkbackup");
            // The backup's date and folder are written into the profile, which Profile reads back
            // from the saved config.
            Assert.NotNull(profile.LastBackupDate);
            Assert.Equal(folder, profile.LastBackupDirectory);
        }

        [Fact]
        public void Restore_BringsABackupBackUnderANewName_WithItsRows()
        {
            // Restore needs a dump file, so a source database is created and backed up through the
            // same pages first.
            _tk.CreateDatabase("tkrestsrc", "tkowner", "Secret#1");
            string folder = Directory.CreateDirectory(Path.Combine(_db.RootDirectory, "restore")).FullName;
            _tk.BackupDatabase("tkrestsrc", folder, "tkrestsrc.sql");
            string file = Path.Combine(folder, "tkrestsrc.sql");

            var uc = _tk.OpenPage("pageRestoreDatabase", "tbRestoreFrom");
            // The dump's full path is typed into the restore box, and the restored database gets a
            // new name.
            _tk.Type(uc, "tbRestoreFrom", file);
            _tk.Type(uc, "tbNewDatabaseName", "tkrestored");
            IToolkitViewModel vm = _tk.Run(uc);

            Assert.Equal("Database \"tkrestored\" restored successfully!", vm.ResultMessage);
            // Only user_sec is compared: the restored copy must hold as many rows as its source.
            Assert.Equal(Scalar<long>("select count(*) from tkrestsrc.user_sec"), Scalar<long>("select count(*) from tkrestored.user_sec"));
            Assert.NotNull(_tk.Profile("tkrestored"));
        }

        [Fact]
        public void Delete_AfterTypingYes_RemovesTheDatabaseAndItsProfile()
        {
            _tk.CreateDatabase("tkdelete", "tkowner", "Secret#1");
            // The Delete page lists the profiles of the local server by the name "localhost".
            _tk.EditProfileAddress("tkdelete", "localhost");

            // The Delete page is opened only after the address edit, so the profile list it shows
            // includes the changed profile.
            var uc = _tk.OpenPage("pageDeleteDatabase", "tbConfirmation");
            dynamic vm = uc.GetToolViewModel();
            _tk.PickProfile(uc, "tkdelete");
            // YES is typed into the confirmation box before Run is clicked.
            _tk.Type(uc, "tbConfirmation", "YES");
            IToolkitViewModel result = _tk.Run(uc);

            Assert.Equal("Database \"tkdelete\" deleted successfully.", result.ResultMessage);
            // The prompt handler answers OK and records each prompt text; the confirmation must
            // name the database.
            Assert.Contains(_tk.Prompts, p => p.Contains("tkdelete"));
            Assert.Equal(0L, Scalar<long>("select count(*) from information_schema.schemata where schema_name = 'tkdelete'"));
            Assert.Null(_tk.Profile("tkdelete"));
        }

        /// <summary>
        /// The three actions run on one database: onlyIfMissing creates it on the first case, and
        /// later cases find its profile and skip creation.
        /// </summary>
        [Theory]
        [InlineData(MaintainTablesActionTypeEnum.Check)]
        [InlineData(MaintainTablesActionTypeEnum.CheckAndRepair)]
        [InlineData(MaintainTablesActionTypeEnum.Optimize)]
        public void MaintainTables_ListsEachTableOfTheDatabase(MaintainTablesActionTypeEnum action)
        {
            _tk.CreateDatabase("tkmaint", "tkowner", "Secret#1", onlyIfMissing: true);

            var uc = _tk.OpenPage("pageMaintainTables", "ddDatabaseProfile");
            dynamic vm = uc.GetToolViewModel();
            _tk.PickProfile(uc, "tkmaint");
            // The ddAction items are matched by their MaintType, read through dynamic and cast to
            // the enum.
            _tk.Pick(uc, "ddAction", a => (MaintainTablesActionTypeEnum)((dynamic)a).MaintType == action);
            IToolkitViewModel result = _tk.Run(uc);

            Assert.Equal("Finished", result.ResultMessage);
            // OutputResults can hold several rows per table, so names are made distinct before
            // counting; two rows for one table count once.
            var tables = ((IEnumerable<object>)vm.OutputResults).Select(r => (string)((dynamic)r).TableName).Distinct().ToList();
            // Only base tables are counted, so views in the schema are not expected among the
            // output rows.
            Assert.Equal(Scalar<long>("select count(*) from information_schema.tables where table_schema = 'tkmaint' and table_type = 'BASE TABLE'"), tables.Count);
            Assert.True(ToolkitWindow.Field<Control>(uc, "gvOutput").Visible);
        }

        [Fact]
        public void MaintainTables_RunSupportScript_AFileNotEncrypted_IsRefusedWithTheKeyAndFileMessage()
        {
            _tk.CreateDatabase("tkmaint", "tkowner", "Secret#1", onlyIfMissing: true);
            // The script is written as plain text, so the decryption that the support-script
            // action tries on it is expected to fail.
            string file = Path.Combine(_db.RootDirectory, "plain.mtsql");
            File.WriteAllText(file, "SELECT 'a support script, not encrypted';");

            var uc = _tk.OpenPage("pageMaintainTables", "ddDatabaseProfile");
            _tk.PickProfile(uc, "tkmaint");
            _tk.Pick(uc, "ddAction", a => (MaintainTablesActionTypeEnum)((dynamic)a).MaintType == MaintainTablesActionTypeEnum.ActionRunSupportScript);
            // The script window as its user fills it: a key, the file (as Browse puts it), OK.
            void Fill(object sender, EventArgs e)
            {
                // The script window appears while Run is pumping messages, so it is filled from
                // Application.Idle; idle events before a visible RunScriptView form exists are
                // ignored.
                var dialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == "RunScriptView" && f.Visible);
                if (dialog == null) return;
                // The handler is unhooked before it fills the window, so it acts once, even though
                // filling raises more idle events.
                Application.Idle -= Fill;
                var input = ToolkitWindow.Field<Control>(dialog, "ucInput");
                ToolkitWindow.Field<Control>(input, "tbScriptKey").Text = "some key";
                ToolkitWindow.Field<Control>(input, "tbFile").Text = file;
                // The dialog's button-bar Save button plays the part of OK.
                ToolkitWindow.Field<SaveCloseUserControl>(dialog, "MainButtonBar").btnSave.PerformClick();
            }
            // Hooked before Run, so the handler is in place when the click opens the script
            // window.
            Application.Idle += Fill;
            IToolkitViewModel result = _tk.Run(uc);

            Assert.Equal("Failed", result.ResultMessage);
            // Run clears Notifications before its click, so the decrypt message must be the only
            // notification of this run.
            Assert.Equal(new[] { "The file could not be decrypted. Please check the key and the file." }, ToolkitWindow.Notifications);
        }

        [Fact]
        public void ReloadSystemTables_ReloadsTheMarkedObjects()
        {
            _tk.CreateDatabase("tkreload", "tkowner", "Secret#1");
            // Counted before the changes, so the test can show that the reload leaves this table's
            // row count unchanged.
            var options = Scalar<long>("select count(*) from tkreload.sys_preference_options");
            // A shipped row lost and another changed; the user's own list entry and preference value.
            Scalar<string>("delete from tkreload.lst_relative_dates where id = 13; update tkreload.sys_workspace_tab set tab_name = 'Fees' where id = 2;" +
                           "insert into tkreload.lst_status (statusname) values ('Mine'); insert into tkreload.sys_user_preference (preference_id, preference_value, user_sec_id) values (1003, '-C', 0)");

            var uc = _tk.OpenPage("pageReloadSystemTables", "ddDatabaseProfile");
            dynamic vm = uc.GetToolViewModel();
            _tk.PickProfile(uc, "tkreload");
            // The default settings leave routines out of the reload.
            Assert.False(vm.ReloadSettings.IncludeRoutines);
            IToolkitViewModel result = _tk.Run(uc);

            Assert.True(result.IsResultsVisible);
            Assert.Equal("Reload Completed", result.ResultMessage);
            // Rows lost or changed from the shipped data come back with their shipped values.
            Assert.Equal("Next year", Scalar<string>("select relative_date_name from tkreload.lst_relative_dates where id = 13"));
            Assert.Equal("Dues", Scalar<string>("select tab_name from tkreload.sys_workspace_tab where id = 2"));
            // The option rows end up as many as before the reload.
            Assert.Equal(options, Scalar<long>("select count(*) from tkreload.sys_preference_options"));
            // group_concat over rows named Mine reads Mine only when exactly one is left; two
            // would read Mine,Mine, and the user's own rows must survive unchanged.
            Assert.Equal("Mine", Scalar<string>("select group_concat(statusname) from tkreload.lst_status where statusname = 'Mine'"));
            Assert.Equal("-C", Scalar<string>("select preference_value from tkreload.sys_user_preference where preference_id = 1003"));
        }

        [Fact]
        public void Profiles_AddEditAndDeleteAHostedProfile()
        {
            var uc = _tk.OpenPage("pageMaintainProfiles", "ddDatabaseProfile");
            dynamic vm = uc.GetToolViewModel();

            // The profile commands are called on the view model directly; the page's btnSave then
            // commits the change through Run.
            vm.AddProfile();
            vm.HostingSettings.ProfileName = "tkhosted";
            vm.HostingSettings.DatabaseFolderName = "tkhostdb";
            vm.HostingSettings.IpAddress = "db.example.test";
            // The port is set as a number and comes back as a string in the saved profile.
            vm.HostingSettings.PortNumber = 3307;
            IToolkitViewModel result = _tk.Run(uc, buttonField: "btnSave");
            Assert.Equal("Profile changes saved successfully.", result.ResultMessage);
            DatabaseProfileDto added = _tk.Profile("tkhosted");
            Assert.Equal("db.example.test", added.ServerAddress);
            Assert.Equal("3307", added.ServerPort);

            _tk.PickProfile(uc, "tkhosted");
            // Renaming through Edit replaces the entry: the old name is gone and the folder stays
            // with the new name.
            vm.EditProfile();
            vm.HostingSettings.ProfileName = "tkhosted2";
            result = _tk.Run(uc, buttonField: "btnSave");
            Assert.Equal("Profile changes saved successfully.", result.ResultMessage);
            Assert.Null(_tk.Profile("tkhosted"));
            Assert.Equal("tkhostdb", _tk.Profile("tkhosted2").DatabaseFolder);

            _tk.PickProfile(uc, "tkhosted2");
            // Delete is called on the view model rather than through Run, so the results are
            // cleared by hand first. The wait is then for IsResultsVisible to turn true, and the
            // prompt is answered OK by the messenger handler.
            vm.ClearResults();
            vm.DeleteProfile();
            Assert.True(ToolkitWindow.Pump(() => (bool)vm.IsResultsVisible, 30000));
            Assert.Null(_tk.Profile("tkhosted2"));
        }

        [Fact]
        public void Profiles_EditingAHostedProfileWithAServerUser_KeepsTheUserName()
        {
            var uc = _tk.OpenPage("pageMaintainProfiles", "ddDatabaseProfile");
            dynamic vm = uc.GetToolViewModel();
            vm.AddProfile();
            vm.HostingSettings.ProfileName = "tkhostuser";
            vm.HostingSettings.DatabaseFolderName = "tkhostdb";
            vm.HostingSettings.IpAddress = "db.example.test";
            vm.HostingSettings.PortNumber = 3307;
            // The hosted-server switch is set before the server user and password, the order a
            // user would fill them in.
            vm.IsHostingServer = true;
            vm.HostingSettings.ServerUserName = "dbuser";
            vm.HostingSettings.ServerPassword = "dbpass";
            Assert.Equal("Profile changes saved successfully.", _tk.Run(uc, buttonField: "btnSave").ResultMessage);

            // Edited twice: the password cleared, then the address changed.
            _tk.PickProfile(uc, "tkhostuser");
            vm.EditProfile();
            // The password is cleared and saved alone, so the later address edit starts from a
            // profile that has a user but no password.
            vm.HostingSettings.ServerPassword = null;
            Assert.Equal("Profile changes saved successfully.", _tk.Run(uc, buttonField: "btnSave").ResultMessage);
            _tk.EditProfileAddress("tkhostuser", "db2.example.test");

            Assert.Equal("db2.example.test", _tk.Profile("tkhostuser").ServerAddress);
            // Neither edit may drop the server user name kept from the first save.
            Assert.Equal("dbuser", _tk.Profile("tkhostuser").ServerUid);
        }

        [Fact]
        public void CommandLine_FolderAndToolOne_OpensBackupWithTheProfileChosen()
        {
            _tk.CreateDatabase("tkcmdline", "tkowner", "Secret#1");

            // The per-test window is closed first, so only one Toolkit window is open; Dispose
            // later finds it disposed and does nothing.
            _tk.Close();
            // The arguments are the database folder and the tool number; this test expects tool 1
            // to open the Backup page.
            var window = ToolkitWindow.Open(new[] { "tkcmdline", "1" });
            try
            {
                var pageView = window.Field<RadPageView>("toolkitPageView");
                // The command line must select the Backup page itself, not only a page with the
                // same contents.
                Assert.Same(window.Field<RadPageViewPage>("pageBackupDatabase"), pageView.SelectedPage);
                dynamic vm = ((IToolkitUserControl)window.Field<Control>("ucBackupDatabase")).GetToolViewModel();
                // The profile chosen from the command line is the one whose database folder
                // matches the first argument.
                Assert.Equal("tkcmdline", ((DatabaseProfileDto)vm.SelectedDatabaseProfile).DatabaseFolder);
            }
            finally
            {
                // Closed in finally, so a failed assertion does not leave a second window open.
                window.Close();
            }
        }

        /// <summary>
        /// Opens a new root connection for each call and converts the first column of the first row
        /// to T with Convert.ChangeType; a count arrives as a long. It also runs plain statements
        /// for their effect, and their result is ignored.
        /// </summary>
        private T Scalar<T>(string sql)
        {
            using (var conn = new MySqlConnection($"Server=127.0.0.1;Port={_db.Port};User ID=root;Password={MariaDbFixture.ServerPassword};SslMode=None"))
            {
                conn.Open();
                return (T)Convert.ChangeType(new MySqlCommand(sql, conn).ExecuteScalar(), typeof(T));
            }
        }
    }

    /// <summary>
    /// The Toolkit window of the tests: composed by the Toolkit's own bootstrapper (loaded by name,
    /// as the programs load their parts) and opened once; the controls are reached by their
    /// designer names.
    /// </summary>
    internal sealed class ToolkitWindow
    {
        /// <summary>
        /// One recipient object for every window's messenger handlers, so Open can unregister the
        /// previous window's handlers before it registers new ones.
        /// </summary>
        private static readonly object Listener = new object();

        private ToolkitWindow(Form view)
        {
            View = view;
        }

        public Form View { get; }

        /// <summary>
        /// Static because the shared listener writes to it; Run clears it before each click, so it
        /// holds only the current run's notifications.
        /// </summary>
        public static List<string> Notifications { get; } = new List<string>();

        /// <summary>
        /// Every prompt text this window was shown, in order; kept per window, since it is created
        /// with the window.
        /// </summary>
        public List<string> Prompts { get; } = new List<string>();

        public static ToolkitWindow Open(string[] commandLine)
        {
            // The bootstrapper type is looked up by name in the Toolkit assembly and run. Its
            // container then becomes MefService's container, replacing any earlier one, and all
            // later exports come from it, including Profile's data service.
            Assembly toolkit = Assembly.Load("prironor.DatabaseToolkit");
            var bootstrapper = (MefBootstrapper)Activator.CreateInstance(toolkit.GetType("prironor.DatabaseToolkit.MefAppBootstrapper"));
            bootstrapper.Run();
            MefService.Container = bootstrapper.Container;
            var appSvc = MefService.GetExportedValue<ApplicationService>();
            // Project type and command line are set before the view is exported, so they are in
            // place when the window is built.
            appSvc.SetProjectName(ProjectTypeEnum.Toolkit);
            appSvc.SetCommandLineArgs(commandLine);

            var window = new ToolkitWindow(MefService.GetExportedValue<Form>("ToolkitView"));
            Messenger.Default.Unregister(Listener);
            Messenger.Default.Register<NotificationMessageBase>(Listener, true, m => Notifications.Add(m.Message));
            Messenger.Default.Register<NotificationPromptMessageBase>(Listener, true, m =>
            {
                window.Prompts.Add(m.Message);
                // Every prompt is answered OK at once, confirmations included; a prompt without a
                // callback is only recorded.
                m.CallbackAction?.Invoke(PromptResultTypeEnum.OK);
            });

            window.View.Show();
            // Waits up to 30 s for the window to become visible, then pumps one more second so the
            // events of start-up have run.
            Pump(() => window.View.Visible, 30000);
            Pump(() => false, 1000);
            return window;
        }

        public void Close()
        {
            if (View.IsDisposed) return;
            View.Close();
            // Pumping after Close lets the window's closing events finish before the next window
            // opens.
            Pump(() => false, 300);
        }

        public T Field<T>(string name) => Field<T>(View, name);

        /// <summary>
        /// Walks from the owner's type up through its base types, because GetField on a derived
        /// type does not return private fields declared in a base class. A designer field declared
        /// on a base form is found on a later pass. Throws MissingFieldException naming the owner's
        /// type when no class in the chain has the field.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Opens a page by its tab and puts the focus in one of its fields, as a click there does.</summary>
        public IToolkitUserControl OpenPage(string pageName, string firstField)
        {
            var pageView = Field<RadPageView>("toolkitPageView");
            var page = Field<RadPageViewPage>(pageName);
            // Selecting another page first makes the target selection a real change, so its
            // selection events fire even if the page was already selected.
            pageView.SelectedPage = Field<RadPageViewPage>("pageReady");
            Pump(() => false, 200);
            pageView.SelectedPage = page;
            Pump(() => false, 300);
            // Each page holds exactly one toolkit user control; Single throws if there are none or
            // several.
            var uc = page.Controls.OfType<IToolkitUserControl>().Single();
            // The window is activated before the focus is set, so the chosen field can take it, as
            // it does after a click.
            View.Activate();
            Field<Control>(uc, firstField).Focus();
            Pump(() => false, 300);
            return uc;
        }

        /// <summary>Picks an item of a page's drop-down list, as the user does.</summary>
        public void Pick(IToolkitUserControl uc, string field, Func<object, bool> match)
        {
            var box = Field<Control>(uc, field);
            box.Focus();
            dynamic list = box;
            // Items are read from the control's DataSource, so only data-bound lists can be picked
            // from. The first item that matches wins.
            var items = ((System.Collections.IEnumerable)list.DataSource).Cast<object>().ToList();
            int index = items.FindIndex(item => match(item));
            Assert.True(index >= 0, "not in the list of " + field);
            // SelectedIndex is set through dynamic, which raises the control's own selection
            // change as a user pick would.
            list.SelectedIndex = index;
            Pump(() => false, 500);
        }

        public void PickProfile(IToolkitUserControl uc, string profileName) =>
            Pick(uc, "ddDatabaseProfile", item => ((DatabaseProfileDto)item).ProfileName == profileName);

        /// <summary>Types into a field of a page, as the user does.</summary>
        public void Type(IToolkitUserControl uc, string field, string text)
        {
            var box = Field<Control>(uc, field);
            box.Focus();
            // The field is focused before its Text is set, so it handles the change as a typed
            // entry.
            box.Text = text;
            Pump(() => false, 100);
        }

        /// <summary>Clicks the page's Run button and waits until the page shows its result.</summary>
        public IToolkitViewModel Run(IToolkitUserControl uc, int timeoutMs = 120000, string buttonField = null)
        {
            IToolkitViewModel vm = uc.GetToolViewModel();
            // Clearing first makes IsResultsVisible false, so the wait below sees only this run's
            // result.
            vm.ClearResults();
            Notifications.Clear();
            var progress = new List<string>();
            // The page's progress callback is wrapped to record each text while still calling the
            // original. A timeout message can then show how far the job got.
            Action<int, string> showProgress = uc.UpdateProgressBarAction;
            uc.UpdateProgressBarAction = (value, text) => { progress.Add(text); showProgress?.Invoke(value, text); };
            // Without buttonField the page's RunButton is clicked; the Profiles page passes
            // btnSave instead.
            var button = buttonField == null ? (Control)uc.RunButton : Field<Control>(uc, buttonField);
            // Waits up to 5 s for the button to enable, since validation can lag the last typed
            // field. The click is made either way, and a failed run is caught by the wait below.
            Pump(() => button.Enabled, 5000);
            button.PerformClickOnControl();
            // A timeout fails with the notifications, the button's state and the distinct progress
            // texts in its message.
            Assert.True(Pump(() => vm.IsResultsVisible, timeoutMs), "No result shown. " + string.Join(" | ", Notifications)
                + $" [run enabled {button.Enabled}, progress: {string.Join(", ", progress.Distinct())}]");
            Pump(() => false, 300);
            return vm;
        }

        /// <summary>Creates a database from the Create page.</summary>
        public IToolkitViewModel CreateDatabase(string name, string user, string password, bool onlyIfMissing = false)
        {
            // With onlyIfMissing, an existing profile of that name skips creation and null is
            // returned; the callers that pass it ignore the result.
            if (onlyIfMissing && Profile(name) != null)
            {
                return null;
            }

            var uc = OpenPage("pageCreateNewDatabase", "tbDatabaseName");
            Type(uc, "tbDatabaseName", name);
            Type(uc, "tbUserName", user);
            Type(uc, "tbPassword", password);
            Type(uc, "tbConfirmPassword", password);
            IToolkitViewModel vm = Run(uc);
            Assert.Equal($"Database \"{name}\" Created!", vm.ResultMessage);
            return vm;
        }

        /// <summary>Backs a database up from the Backup page; the profile shown is the one Backup Now uses.</summary>
        public IToolkitViewModel BackupDatabase(string profileName, string folder, string file)
        {
            var uc = OpenPage("pageBackupDatabase", "tbBackupTo");
            dynamic vm = uc.GetToolViewModel();
            // Checked before any pick: the page opens with the box and the view model holding the
            // same profile object.
            Assert.Same(Field<ComboBox>(uc, "ddDatabaseProfile").SelectedItem, (object)vm.SelectedDatabaseProfile);
            PickProfile(uc, profileName);
            Type(uc, "tbBackupTo", folder);
            Type(uc, "tbBackupFileName", file);
            return Run(uc);
        }

        /// <summary>Changes a profile's server address from the Profiles page.</summary>
        public void EditProfileAddress(string profileName, string address)
        {
            var uc = OpenPage("pageMaintainProfiles", "ddDatabaseProfile");
            dynamic vm = uc.GetToolViewModel();
            PickProfile(uc, profileName);
            // EditProfile puts the picked profile into HostingSettings, and only the address is
            // changed before the save.
            vm.EditProfile();
            vm.HostingSettings.IpAddress = address;
            IToolkitViewModel result = Run(uc, buttonField: "btnSave");
            Assert.Equal("Profile changes saved successfully.", result.ResultMessage);
        }

        /// <summary>The profile as mtdb.config holds it now.</summary>
        public DatabaseProfileDto Profile(string name) =>
            MefService.GetExportedValue<IDataService>().Get<LoginDto>().DatabaseProfiles.FirstOrDefault(p => p.ProfileName == name);

        /// <summary>Runs the window's message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs)
        {
            // Each pass runs pending messages, tests the condition, then sleeps 20 ms, and the
            // condition is tested once more when time is up. With a condition that is always
            // false, Pump(…, 300) keeps the window live for about 300 ms and returns false.
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(20);
            }
            return until();
        }
    }

    internal static class ToolkitControlExtensions
    {
        /// <summary>A mouse click on a button control: Click is raised as the control raises it.</summary>
        public static void PerformClickOnControl(this Control control)
        {
            // A button control clicks through PerformClick. For any other control, the protected
            // Control.OnClick is invoked by reflection, which raises Click the same way.
            if (control is IButtonControl button)
            {
                button.PerformClick();
                return;
            }
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
