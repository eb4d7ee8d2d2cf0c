using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Import;
using prironor.Client.Common.ViewModels.Import;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.CustomControls;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Home tab's Import Data wizard and To-Do List, deposits, stored comments, seasonal
    /// addresses, and files and photos on a record, through the views, view models and services as
    /// MEF joins them, on the client fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class ImportToDoFilesTests
    {
        private readonly ClientFixture _f;

        public ImportToDoFilesTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = false;
            _f.LogIn();
        }

        private IViewService ViewSvc => MefService.GetExportedValue<IViewService>();

        private string Db => MariaDbFixture.DatabaseFolder;

        [Fact]
        public void ImportData_AddsTheGoodMemberRowAndRefusesTheBadOneWithItsReason()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            var file = Path.Combine(_f.Db.RootDirectory, "members" + tag + ".csv");
            File.WriteAllText(file, "First Name,Last Name,Birth Date,City\n" +
                                    $"Alice,Walker{tag},1980-05-17,Lyon{tag}\n" +
                                    $"Bob,Stone{tag},the 40th of May,Lyon{tag}\n");
            var targets = new[] { "First Name", "Last Name", "Birth Date", "City Code" };
            string log = null;
            WhileOpen<ViewBase>(view =>
            {
                var general = VmOf<ImportGeneralViewModel>(Find<ImportGeneralUserControl>(view));
                general.SelectedImportFile = file;
                general.SelectedDelimiter = general.DelimiterList.Single(d => d.DelimiterChar == ',');
                general.IsMemberImport = true;
                general.SelectedMemberImport = general.MemberImportTypes.First();
                Click(view, "btnNext");

                var mapControl = Find<ImportMapUserControl>(view);
                Assert.True(mapControl != null && mapControl.Visible, string.Join("\n", _f.Shown));
                var map = VmOf<ImportMapViewModel>(mapControl);
                Assert.Equal(new[] { "First Name", "Last Name", "Birth Date", "City" }, map.SourceFieldList.Select(s => s.ColumnName));
                Assert.Equal(new[] { "Source Field", "Target Field" }, Find<MtGrid>(mapControl).Columns.Select(c => c.HeaderText));
                foreach (var source in map.SourceFieldList.ToList())
                {
                    map.SelectedSourceField = source;
                    map.SelectedTargetColumn = map.TargetColumnList.Single(t => t.ColumnDisplayName == targets[source.ColumnNumber]);
                }
                map.StartImportRow = 2;
                Click(mapControl, "btnNext");

                var results = Find<ImportResultsUserControl>(view);
                Assert.True(results != null && results.Visible, string.Join("\n", _f.Shown));
                Click(results, "btnImport");
                ClientFixture.WaitFor(() => _f.Shown.Any(s => s.StartsWith("Import finished")));
                log = File.ReadAllText(MefService.GetExportedValue<IImportLogHelper>().LogFile);
            }, () => ViewSvc.OpenDialog("ImportDataView", null));

            Assert.Contains(_f.Shown, s => s.StartsWith("Import finished with 0 errors and 1 warning logged."));
            Assert.Equal("1980-05-17", _f.Sql($"SELECT DATE_FORMAT(birthdate, '%Y-%m-%d') FROM {Db}.members WHERE lname = 'Walker{tag}'"));
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.members WHERE lname = 'Stone{tag}'"));
            // The city is a list entry: made for the first row, matched for the second.
            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {Db}.lst_city WHERE city_name = 'Lyon{tag}'"));
            Assert.Equal($"Lyon{tag}", _f.Sql($"SELECT c.city_name FROM {Db}.members m JOIN {Db}.member_address a ON a.member_id = m.id JOIN {Db}.lst_city c ON c.id = a.city_id WHERE m.lname = 'Walker{tag}'"));
            Assert.Contains("Row: 2 - Record Imported Successfully", log);
            Assert.Contains("Row: 3 - [WARNING] ", log);
            Assert.Contains("the 40th of May", log);
            Assert.Contains("Row: 3 - Record Not Imported", log);
        }

        #region Helpers

        private static T VmOf<T>(Control control) =>
            (T)control.GetType().GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);

        private static void Click(Control root, string name) =>
            ((Button)root.Controls.Find(name, true).First(c => c.Visible)).PerformClick();

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would.
        /// </summary>
        private static void WhileOpen<TForm>(Action<TForm> check, Action open) where TForm : Form
        {
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            void OnIdle(object sender, EventArgs e)
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                Application.Idle -= OnIdle;
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                form.Close();
            }
            Application.Idle += OnIdle;
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            if (failure != null) throw new Exception(failure.Message, failure);
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        private static T Find<T>(Control root) where T : class
        {
            foreach (Control control in root.Controls)
            {
                var found = control as T ?? Find<T>(control);
                if (found != null) return found;
            }
            return null;
        }

        #endregion
    }
}
