using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using prironor.Client;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The main client's parts composed by its own MefAppBootstrapper over a private MariaDB (the
    /// data layer's fixture). Message boxes and prompts the client would show are caught here: each
    /// text is kept in Shown, and a prompt is answered with Yes/OK when AnswerYes is set, else No.
    /// </summary>
    public sealed class ClientFixture : IDisposable
    {
        public ClientFixture()
        {
            Db = new MariaDbFixture();

            var bootstrapper = new MefAppBootstrapper();
            bootstrapper.Run();
            MefService.Container = bootstrapper.Container;
            MefService.GetExportedValue<ApplicationService>().SetProjectName(ProjectTypeEnum.MemberTies);

            var viewSvc = MefService.GetExportedValue<IViewService>();
            Messenger.Default.Unregister<ShowDatabaseErrorMessage>(viewSvc);
            Messenger.Default.Register<ShowDatabaseErrorMessage>(this, m => Shown.Add(m.DbErrorDto.ErrorMessage));
            Messenger.Default.Register<NotificationMessageBase>(this, true, m => Shown.Add(m.Message));
            Messenger.Default.Register<NotificationPromptMessageBase>(this, true, m =>
            {
                Shown.Add(m.Message);
                var yes = m.ButtonSet == PromptButtonSetEnum.YesNo || m.ButtonSet == PromptButtonSetEnum.YesNoCancel
                    ? PromptResultTypeEnum.Yes : PromptResultTypeEnum.OK;
                m.CallbackAction?.Invoke(AnswerYes ? yes : PromptResultTypeEnum.No);
            });
        }

        public MariaDbFixture Db { get; }

        public List<string> Shown { get; } = new List<string>();

        public bool AnswerYes { get; set; }

        public VmServicePkg SvcPkg => MefService.GetExportedValue<VmServicePkg>();

        public IDataService DataSvc => MefService.GetExportedValue<IDataService>();

        /// <summary>
        /// Logs the fixture's admin in to the test database and loads the user's security rules,
        /// as the main window does after its login.
        /// </summary>
        public void LogIn()
        {
            Db.LoginToTestDatabase();
            SvcPkg.SecuritySvc.Initialize();
        }

        /// <summary>
        /// Initializes a view model on a plain parent control, as its user control does.
        /// </summary>
        public T Init<T>(T vm, params object[] args) where T : MtViewModelBase
        {
            var result = Initialize(vm, args);
            Assert.True(result.IsOk, result.Message);
            return vm;
        }

        /// <summary>
        /// Runs SQL as the server's root and gives the first value of the first row, as text.
        /// </summary>
        public string Sql(string sql)
        {
            using (var conn = new MySqlConnection($"Server=127.0.0.1;Port={Db.Port};User ID=root;Password={MariaDbFixture.ServerPassword};SslMode=None"))
            {
                conn.Open();
                return new MySqlCommand(sql, conn).ExecuteScalar()?.ToString();
            }
        }

        public IResult Initialize(MtViewModelBase vm, params object[] args) => vm.Initialize(new Parent(), args);

        /// <summary>
        /// Deletes every member as the program deletes one (sp_MEM_ModifyMember, mode 3).
        /// </summary>
        public void DeleteMembers()
        {
            var db = MariaDbFixture.DatabaseFolder;
            foreach (var id in (Sql($"SELECT GROUP_CONCAT(id) FROM {db}.members") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                Sql($"CALL {db}.sp_MEM_ModifyMember(3, 1, {id}" + string.Concat(System.Linq.Enumerable.Repeat(", NULL", 31)) + ")");
        }

        /// <summary>
        /// Waits for a job that runs on; window messages are pumped meanwhile, as in the program.
        /// </summary>
        public static void WaitFor(Func<bool> done, int seconds = 90)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>Empties the date box and types the digits into it, as its user does.</summary>
        public static void TypeDate(MtDateBox box, string digits)
        {
            var onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            var onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            onKeyDown.Invoke(box, new object[] { new KeyEventArgs(Keys.Delete) });
            foreach (var key in digits)
            {
                onKeyDown.Invoke(box, new object[] { new KeyEventArgs((Keys)key) });
                onKeyPress.Invoke(box, new object[] { new KeyPressEventArgs(key) });
            }
        }

        /// <summary>
        /// Runs open with a desktop opener (xdg-open) first on PATH that records what it is given,
        /// and returns what the program handed it.
        /// </summary>
        public string OpenedThroughXdgOpen(Action open)
        {
            var folder = Path.Combine(Db.RootDirectory, "opener-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var log = Path.Combine(folder, "opened.txt");
            File.WriteAllText(Path.Combine(folder, "xdg-open"), $"#!/bin/sh\necho \"$1\" > {log}\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                open();
                WaitFor(() => File.Exists(log), 20);
                return File.ReadAllText(log).Trim();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        public void Dispose()
        {
            Messenger.Default.Unregister(this);
            Db.Dispose();
        }

        /// <summary>
        /// The control a view model is initialized on: every field valid, UI work run in place.
        /// </summary>
        private sealed class Parent : UserControl, IMtViewModelParent
        {
            bool IMtViewModelParent.ValidateChildren() => true;

            public void ChangeUiThread(Action action) => action();
        }
    }

    [CollectionDefinition("Client")]
    public class ClientCollection : ICollectionFixture<ClientFixture>
    {
    }
}
