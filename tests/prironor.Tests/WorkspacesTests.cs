/*
 * Drives the member, group and activity workspace windows end to end, as a user at the ribbon
 * would. Each test first seeds its own records through the fixture's data service, naming them
 * with a random tag so that they can be told apart from other rows in the shared database. It then
 * opens a list form from MEF and sends ribbon messages under the tab's token. Every dialog those
 * messages open modally is caught by WhileOpen, which watches Application.Idle for the newly
 * visible form, runs the test's checks on it and then closes it. Results are read back from grid
 * cells, the totals label, exported files or direct SQL.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Client.Common.UserControls.Previews;
using prironor.Client.Common.UserControls.Search;
using prironor.Client.Common.ViewModels.Search;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Members, Groups and Activities workspaces as their ribbon tabs open them: the lists of
    /// the active view, search and saved queries, views, previews, Export List, Toggle Flag and
    /// record locks, on the fixture's private MariaDB. Ribbon buttons are the messages they send
    /// under their tab's token; the dialogs they open are answered as a user would.
    /// </summary>
    [Collection("Client")]
    public class WorkspacesTests
    {
        /// <summary>
        /// Ribbon actions are sent, and selection counts are listened for, under this one token.
        /// </summary>
        private const MessageToken MembersTab = MessageToken.SelectedRibbonMenu;
        private readonly ClientFixture _f;

        /// <summary>
        /// xUnit builds a new instance for each test, so this resets the shared fixture before
        /// every test. Clearing Shown means that assertions on reported messages only see this
        /// test's messages.
        /// </summary>
        public WorkspacesTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = true;
            _f.LogIn();
        }

        [Fact]
        public void Lists_ShowTheRecordsOfTheDefaultViews_RefreshAndCountTheSelection()
        {
            // Every name below carries this tag, so that assertions can pick out this test's rows
            // among leftovers from other tests.
            var tag = Tag();
            var ann = AddMember("Ann", "List" + tag);
            Assert.True(_f.DataSvc.Update(new GroupDto { GroupName = "Club " + tag }).IsOk);
            Assert.True(_f.DataSvc.Update(new ActivityDto { ActivityName = "Dinner " + tag, Capacity = 12 }).IsOk);

            // Each pair gives a list window and the text that must appear in one of its cells.
            foreach (var (view, shown) in new[] { ("GroupListView", "Club " + tag), ("ActivityListView", "Dinner " + tag) })
            {
                using (var form = OpenList(view))
                {
                    Assert.Contains(shown, Cells(Grid(form)));
                }
            }

            using (var form = OpenList("MembershipListView"))
            {
                var grid = Grid(form);
                Assert.Contains("List" + tag + ", Ann", Cells(grid));
                // The status strip counts the records once the list has finished loading.
                ClientFixture.WaitFor(() => Totals(form).StartsWith("Total"));
                // The grid's own row count is used because the shared database may hold other
                // members. For example, 7 rows give "Total Records: 7   Selected: 1", where one
                // row is selected once loading ends.
                Assert.Equal($"Total Records: {grid.InnerGrid.Rows.Count}   Selected: 1", Totals(form));

                // Refresh shows a member added since the list was opened.
                AddMember("Bea", "List" + tag);
                // Sending the refresh under the tab's token reloads the open list from the
                // database, so Bea shows up without reopening the window.
                Messenger.Default.Send(new ActionRefreshWorkspaceListMessage(), MembersTab);
                ClientFixture.WaitFor(() => Cells(grid).Contains("List" + tag + ", Bea"));

                // A row refreshed after its record's Save comes back into the list; one whose record
                // was never saved (an add the record refused) leaves no row behind.
                var refresh = MefService.GetExportedValue<IWorkspaceRefreshHelper>();
                // An empty list stands in for the workspace's rows, so that only what the helper
                // adds or removes is seen.
                var rows = new BindingList<WorkspaceListDto>();
                // Id 0 is a record that was never saved and gets no row. Ann's id is a saved
                // record and gets one row, so exactly [Ann's id] remains.
                foreach (var id in new[] { 0, ann.MemberId })
                {
                    refresh.Initialize(new WorkspaceListDto { RecordId = id, ViewId = 1 }, rows, WorkspaceTypeEnum.Members);
                    refresh.RefreshWorkspaceRecord();
                }
                Assert.Equal(new[] { ann.MemberId }, rows.Select(r => r.RecordId));

                // The tab's buttons hear the selection count under the tab's token.
                var counts = new System.Collections.Generic.List<int>();
                // A fresh object serves as the key for Unregister. The finally block removes the
                // handler so that the static messenger doesn't keep calling it in later tests.
                var recipient = new object();
                Messenger.Default.Register<WorkspaceRowSelectionChangedMessage>(recipient, MembersTab, m => counts.Add(m.SelectedRecordCount));
                try
                {
                    // Ann and Bea guarantee at least two rows. The count of 2 below depends on the
                    // second selection adding to the first rather than replacing it.
                    grid.InnerGrid.Rows[0].Selected = true;
                    grid.InnerGrid.Rows[1].Selected = true;
                }
                finally { Messenger.Default.Unregister(recipient); }
                // Only the last message matters, because each selection change sends its own
                // count.
                Assert.Equal(2, counts.Last());
                Assert.EndsWith("Selected: 2", Totals(form));
            }
        }

        [Fact]
        public void Search_BasicSearchNarrowsTheList_ASavedQueryLoadsBack_AndTheLastSearchReturns()
        {
            var tag = Tag();
            AddMember("Cy", "Find" + tag);
            AddMember("Di", "Other" + tag);

            using (var form = OpenList("MembershipListView"))
            {
                var grid = Grid(form);
                // The search window is modal, so open() returns only after WhileOpen has closed
                // it. The nested WhileOpen calls below take their snapshot while the search is
                // already open, so each one picks only the save or load window.
                WhileOpen<ViewBase>(search =>
                {
                    ShowBasicSearch(search);
                    Find<MtTextBoxControl>(search, "tbLastName").Text = "Find" + tag;
                    Bar(search, "btnSearch").PerformClick();
                    // Di's last name starts with "Other", so one row means the last-name filter
                    // was applied.
                    ClientFixture.WaitFor(() => grid.InnerGrid.Rows.Count == 1);
                    Assert.Contains("Find" + tag + ", Cy", Cells(grid));

                    WhileOpen<ViewBase>(save =>
                    {
                        // Typing into the combo names a new query rather than picking an existing
                        // one.
                        Find<MtComboBoxEdit>(save, "ddQueryNames").Text = "Query " + tag;
                        Find<MtButton>(save, "btnSave").PerformClick();
                    }, () => Bar(search, "btnSave").PerformClick());

                    // Clearing first means the assertion after the load proves that the load
                    // restored the value.
                    Bar(search, "btnClear").PerformClick();
                    Assert.Equal("", Find<MtTextBoxControl>(search, "tbLastName").Text);

                    WhileOpen<ViewBase>(load =>
                    {
                        // The query is matched by its tagged name, because other saved queries may
                        // be listed too.
                        SelectRow(Find<MtGrid>(load), (SavedQueryDto q) => q.QueryName == "Query " + tag);
                        Find<MtButton>(load, "btnLoadQuery").PerformClick();
                    }, () => Bar(search, "btnLoad").PerformClick());
                    // A basic query comes back into the basic panel.
                    Assert.Equal("Find" + tag, Find<MtTextBoxControl>(search, "tbLastName").Text);
                }, () => Messenger.Default.Send(new ActionSearchListMessage(), MembersTab));

                // The search opened again shows the last one.
                WhileOpen<ViewBase>(search => Assert.Equal("Find" + tag, Find<MtTextBoxControl>(search, "tbLastName").Text),
                    () => Messenger.Default.Send(new ActionSearchListMessage(), MembersTab));
            }
        }

        [Fact]
        public void SaveQuery_TheDefaultQuerySavedOverItself_IsKeptOnce()
        {
            var name = "Default " + Tag();
            // A basic query that is already marked as default is saved again through the Save
            // Query window.
            var query = new SavedQueryDto { QueryName = name, WorkspaceTypeId = 3, QueryTypeId = (int)QuerySearchTypeEnum.Basic, IsUserDefined = true, IsDefault = true };
            Assert.True(_f.DataSvc.Update(query).IsOk);
            try
            {
                // The Save Query window opens on the current query, under its own name.
                var save = _f.Init(new SaveQueryViewModel(_f.SvcPkg, new ViewDataSaveQueryDto(query, new BindingList<UserCriteriaDto>(), QuerySearchTypeEnum.Basic)));
                // On failure the assertion message lists whatever the window reported through the
                // fixture.
                Assert.True(save.SaveData(), string.Join("\n", _f.Shown));
                // COUNT and MIN are joined into one value. A second copy of the row would give "2
                // Y", and a lost default flag would change the letter.
                Assert.Equal("1 Y", _f.Sql($"SELECT CONCAT(COUNT(*), ' ', MIN(default_ind)) FROM {MariaDbFixture.DatabaseFolder}.sys_saved_query WHERE query_name = '{name}'"));
            }
            finally
            {
                // Removing the row keeps this default query from affecting later tests.
                _f.Sql($"DELETE FROM {MariaDbFixture.DatabaseFolder}.sys_saved_query WHERE query_name = '{name}'");
            }
        }

        [Fact]
        public void AdvancedSearch_ASavedAdvancedQueryNarrowsTheList_AndItsRowsReturnWithTheSearch()
        {
            var tag = Tag();
            AddMember("Ed", "Adv" + tag);
            AddMember("Flo", "Adv" + tag + "x");
            // Single throws if the catalogue has no lname column for members, or more than one.
            var lastName = _f.DataSvc.GetCollection<ColumnDetailDto>(1, false, ColumnDetailProcessType.Query).Single(c => c.TableName == "members" && c.ColumnName == "lname");
            // The query is saved directly, with one criterion: lname = "Adv"+tag. Flo's name
            // "Adv"+tag+"x" fails the equality, so only Ed should remain.
            var query = new SavedQueryDto { QueryName = "Advanced " + tag, WorkspaceTypeId = 1, QueryTypeId = (int)QuerySearchTypeEnum.Advanced, IsUserDefined = true };
            Assert.True(_f.DataSvc.Update(query).IsOk);
            // QueryId is read after the earlier Update, which relies on that Update filling in the
            // new id.
            Assert.True(_f.DataSvc.Update(new QueryCriteriaDto { QueryId = query.QueryId, Sequence = 1, ColumnId = lastName.ColumnId, Operator = "=", DataValue = "Adv" + tag, DataValueDisplay = "Adv" + tag }).IsOk);

            using (var form = OpenList("MembershipListView"))
            {
                var grid = Grid(form);
                WhileOpen<ViewBase>(search =>
                {
                    WhileOpen<ViewBase>(load =>
                    {
                        SelectRow(Find<MtGrid>(load), (SavedQueryDto q) => q.QueryId == query.QueryId);
                        Find<MtButton>(load, "btnLoadQuery").PerformClick();
                    }, () => Bar(search, "btnLoad").PerformClick());
                    // Search runs the loaded advanced criteria; the basic last-name box is never
                    // touched here.
                    Bar(search, "btnSearch").PerformClick();
                    ClientFixture.WaitFor(() => grid.InnerGrid.Rows.Count == 1);
                    Assert.Contains("Adv" + tag + ", Ed", Cells(grid));
                }, () => Messenger.Default.Send(new ActionSearchListMessage(), MembersTab));

                WhileOpen<ViewBase>(search =>
                {
                    // The advanced panel is reached through its list control's view model, which
                    // lets the test check the restored criteria rows directly.
                    var rows = (IListMaintParentViewModel<QueryCriteriaDto>)Find<IListMaintParentUserControl>(Find<Control>(search, "ucAdvancedSearch")).GetSourceViewModel();
                    Assert.Equal(new[] { "Adv" + tag }, rows.RecordList.Select(r => r.DataValue));
                }, () => Messenger.Default.Send(new ActionSearchListMessage(), MembersTab));
            }
        }

        [Fact]
        public void Views_AViewAddedWithItsColumnsIsLoadedIntoTheList()
        {
            var tag = Tag();
            AddMember("Gus", "View" + tag);
            // This catalogue is fetched with ColumnDetailProcessType.ViewField, not Query, because
            // view columns are picked from it.
            var catalogue = _f.DataSvc.GetCollection<ColumnDetailDto>(1, false, ColumnDetailProcessType.ViewField);
            // Builds a view column for a members column, using the given heading and order. The
            // width is fixed at 120.
            ViewColumnDataDto Column(string name, string heading, int order) => new ViewColumnDataDto
            {
                ColumnId = catalogue.Single(c => c.TableName == "members" && c.ColumnName == name).ColumnId, DisplayName = heading, ColumnOrder = order, ColumnWidth = 120
            };

            using (var form = OpenList("MembershipListView"))
            {
                var grid = Grid(form);
                WhileOpen<ViewBase>(views =>
                {
                    // The window pairs a list of views with an editor for one view. The test
                    // drives both through their view models.
                    var list = (IListMaintParentViewModel<ViewDto>)Find<IListMaintParentUserControl>(views).GetSourceViewModel();
                    var editor = (ViewListChildViewModel)Find<IListMaintChildUserControl>(views).GetSourceViewModel();
                    // AddRecord starts a new view. The name goes in through its text box, and the
                    // columns go straight into the record being edited.
                    list.AddRecord();
                    Find<MtTextBoxControl>(views, "tbViewName").Text = "Short " + tag;
                    editor.RecordToEdit.ColumnList.Add(Column("lname", "Surname", 1));
                    editor.RecordToEdit.ColumnList.Add(Column("email", "Mail", 2));
                    // Saving requires that the new view has a name and its columns. If it fails,
                    // what the window reported is shown.
                    Assert.True(editor.SaveChanges(), string.Join("\n", _f.Shown));
                    // The view it was added beside keeps its own name.
                    Assert.Contains(list.RecordList, v => v.ViewName == "Membership List");

                    // Selecting the new row and clicking Load View switches the open list to that
                    // view as the dialog closes.
                    SelectRow(Find<MtGrid>(views), (ViewDto v) => v.ViewName == "Short " + tag);
                    Find<MtButton>(views, "btnLoadView").PerformClick();
                }, () => Messenger.Default.Send(new ActionMaintainViewsMessage(), MembersTab));

                // The wait is for both the new column count and the member's row, since the reload
                // may not be finished when the dialog closes.
                ClientFixture.WaitFor(() => grid.InnerGrid.Columns.Count == 2 && Cells(grid).Contains("View" + tag));
                // Headers come out in ColumnOrder: Surname first, then Mail.
                Assert.Equal(new[] { "Surname", "Mail" }, grid.InnerGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.EndsWith("Short " + tag, Find<Control>(form, "lblViewName").Text);
            }
        }

        [Fact]
        public void Previews_TheChosenPreviewShowsTheRecord()
        {
            var activity = new ActivityDto { ActivityName = "Preview " + Tag(), Capacity = 12 };
            Assert.True(_f.DataSvc.Update(activity).IsOk);

            // The choice is made on the preview chooser's view model, not through its form.
            var choose = _f.Init(new ChoosePreviewViewModel(_f.SvcPkg, WorkspaceTypeEnum.ActivityList));
            choose.IsLeftPreviewActive = true;
            choose.SelectedLeftPreview = choose.LeftPreviewTypes.Single(p => p.DisplayName == "Attendance Counts");
            var reloads = 0;
            var recipient = new object();
            // Saving must announce one reload on the main token, so that open preview panes pick
            // up the new choice.
            Messenger.Default.Register<ReloadPreviewsMessage>(recipient, MessageToken.MainToken, m => reloads++);
            try { Assert.True(choose.SaveChanges()); }
            finally { Messenger.Default.Unregister(recipient); }
            Assert.Equal(1, reloads);

            // A preview service is built fresh, so it has to read the saved choice to report the
            // left preview as active.
            var previews = MefService.GetExportedValue<IPreviewServiceFactory>().GetPreviewService(WorkspaceTypeEnum.ActivityList);
            previews.Initialize(new PreviewUserControl(), new PreviewUserControl(), new PreviewUserControl());
            Assert.True(previews.IsLeftPreviewActive);
            // The pane awaits its data on the window's thread, as the list's preview pane does.
            var lines = previews.GetPreviewDataAsync(activity.ActivityId, PreviewPosition.Left);
            ClientFixture.WaitFor(() => lines.IsCompleted);
            // Each line's SummaryLine is read through reflection, since its type isn't referenced
            // here.
            Assert.Contains("Capacity: 12", lines.Result.Select(l => l.GetType().GetProperty("SummaryLine").GetValue(l)));
        }

        [Fact]
        public void ExportList_WritesTheListsRowsToAnExcelFile()
        {
            var tag = Tag();
            foreach (var first in new[] { "Hal", "Ida", "Jo" }) AddMember(first, "Export" + tag);
            // The tag in the file name keeps runs from overwriting one another's exports.
            var file = Path.Combine(_f.Db.RootDirectory, $"members{tag}.xlsx");

            using (var form = OpenList("MembershipListView"))
            {
                var grid = Grid(form);
                // After the search the list holds just the three tagged members.
                SearchLastName(grid, "Export" + tag);
                WhileOpen<ViewBase>(export =>
                {
                    var format = Find<MtComboBox>(export, "ddFormat");
                    format.SelectedItem = format.Items.Cast<object>().Single(i => format.GetItemText(i) == "Excel");
                    // The window offers the rows chosen last time.
                    var rows = Find<MtComboBox>(export, "ddExportRows");
                    rows.SelectedItem = rows.Items.Cast<object>().Single(i => rows.GetItemText(i) == "All Records");
                    // The file dialog that follows is answered with the file's path.
                    AnswerSaveFileDialog(file);
                    Find<MtButton>(export, "btnSave").PerformClick();
                }, () => Messenger.Default.Send(new ActionExportListMessage(), MembersTab));
                // The export finishes in the background. The wait cursor clearing and the file's
                // existence together mark its end.
                ClientFixture.WaitFor(() => File.Exists(file) && !form.UseWaitCursor);
            }

            using (var stream = File.OpenRead(file))
            {
                // Row 0 holds the headers and column index 1 holds names.
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal("Name", sheet.GetRow(0).Cells[1].StringCellValue);
                // LastRowNum is zero-based, so a header plus three rows gives 3, and Range(1, 3)
                // reads rows 1 to 3. The names are sorted because the export's row order isn't
                // asserted.
                Assert.Equal(new[] { "Export" + tag + ", Hal", "Export" + tag + ", Ida", "Export" + tag + ", Jo" },
                    Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r).Cells[1].StringCellValue).OrderBy(n => n));
            }
        }

        [Fact]
        public void ExportList_SelectedRecords_WritesOnlyTheSelectedRows_AndTheListStays()
        {
            var tag = Tag();
            foreach (var first in new[] { "Hal", "Ida", "Jo" }) AddMember(first, "Sel" + tag);
            var file = Path.Combine(_f.Db.RootDirectory, $"selected{tag}.csv");

            using (var form = OpenList("MembershipListView"))
            {
                var grid = Grid(form);
                SearchLastName(grid, "Sel" + tag);
                // Clearing drops the row that was selected on load, so that exactly Hal and Jo are
                // selected.
                grid.InnerGrid.ClearSelection();
                foreach (var first in new[] { "Hal", "Jo" })
                    grid.InnerGrid.Rows.Cast<DataGridViewRow>().Single(r => Cells(r).Contains("Sel" + tag + ", " + first)).Selected = true;
                WhileOpen<ViewBase>(export =>
                {
                    var format = Find<MtComboBox>(export, "ddFormat");
                    format.SelectedItem = format.Items.Cast<object>().Single(i => format.GetItemText(i) == "CSV");
                    var rows = Find<MtComboBox>(export, "ddExportRows");
                    rows.SelectedItem = rows.Items.Cast<object>().Single(i => rows.GetItemText(i) == "Selected Records");
                    AnswerSaveFileDialog(file);
                    Find<MtButton>(export, "btnSave").PerformClick();
                }, () => Messenger.Default.Send(new ActionExportListMessage(), MembersTab));
                ClientFixture.WaitFor(() => File.Exists(file) && !form.UseWaitCursor);

                // After the export the list must keep its three rows and the same two selected
                // rows.
                Assert.Equal(3, grid.InnerGrid.Rows.Count);
                Assert.Equal("Total Records: 3   Selected: 2", Totals(form));
                Assert.Equal(new[] { "Sel" + tag + ", Hal", "Sel" + tag + ", Jo" }, grid.InnerGrid.SelectedRows.Cast<DataGridViewRow>().Select(r => Cells(r)[1]).OrderBy(n => n));
            }

            var lines = File.ReadAllLines(file);
            // Three lines means a header plus the two selected rows. Their order isn't assumed.
            Assert.Equal(3, lines.Length);
            Assert.Contains("Sel" + tag + ", Hal", lines[1] + lines[2]);
            Assert.Contains("Sel" + tag + ", Jo", lines[1] + lines[2]);
        }

        [Fact]
        public void ExportList_AFileThatCannotBeWritten_IsReported()
        {
            var tag = Tag();
            AddMember("Nia", "Full" + tag);
            var file = Path.Combine(_f.Db.RootDirectory, $"full{tag}.csv");

            using (var form = OpenList("MembershipListView"))
            {
                SearchLastName(Grid(form), "Full" + tag);
                WhileOpen<ViewBase>(export =>
                {
                    var format = Find<MtComboBox>(export, "ddFormat");
                    format.SelectedItem = format.Items.Cast<object>().Single(i => format.GetItemText(i) == "CSV");
                    var rows = Find<MtComboBox>(export, "ddExportRows");
                    rows.SelectedItem = rows.Items.Cast<object>().Single(i => rows.GetItemText(i) == "All Records");
                    // The file chosen lies on a disk that is full by the time it is written.
                    AnswerSaveFileDialog(file, () => MariaDbFixture.Run("ln", $"-s /dev/full {file}"));
                    Find<MtButton>(export, "btnSave").PerformClick();
                }, () => Messenger.Default.Send(new ActionExportListMessage(), MembersTab));
                ClientFixture.WaitFor(() => !form.UseWaitCursor);
            }
            // The failure has to reach the user as a message, which the fixture records in Shown.
            Assert.Contains(_f.Shown, m => m.Contains("Disk full"));
        }

        [Fact]
        public void ToggleFlag_SetsAndClearsTheFlagOfTheSelectedRecords()
        {
            var tag = Tag();
            var flagged = AddMember("Kai", "Flag" + tag);
            AddMember("Lu", "Flag" + tag + "x");

            using (var form = OpenList("MembershipListView"))
            {
                var grid = Grid(form);
                SearchLastName(grid, "Flag" + tag);
                // The first pass sets Kai's flag to Y and the second clears it to N. The row is
                // selected again in each pass.
                foreach (var expected in new[] { "Y", "N" })
                {
                    grid.InnerGrid.Rows.Cast<DataGridViewRow>().Single(r => Cells(r).Contains("Flag" + tag + ", Kai")).Selected = true;
                    WhileOpen<ViewBase>(toggle =>
                    {
                        var flags = Find<MtComboBox>(toggle, "ddFlag");
                        flags.SelectedItem = flags.Items.Cast<object>().Single(i => flags.GetItemText(i) == "General Flag");
                        Find<MtButton>(toggle, "btnSave").PerformClick();
                    }, () => Messenger.Default.Send(new ActionToggleFlagMessage(), MembersTab));
                    Assert.Equal(expected, _f.Sql($"SELECT flag FROM {MariaDbFixture.DatabaseFolder}.members WHERE id = {flagged.MemberId}"));
                }
            }
            // Lu was never selected, so his flag must be N or unset. IFNULL treats unset as N.
            Assert.Equal("N", _f.Sql($"SELECT IFNULL(flag, 'N') FROM {MariaDbFixture.DatabaseFolder}.members WHERE lname = 'Flag{tag}x'"));
        }

        [Fact]
        public void RecordLocks_AnOpenRecordIsLockedListedAndReleased()
        {
            var tag = Tag();
            var member = AddMember("Mo", "Lock" + tag);
            var security = MefService.GetExportedValue<ISecurityService>();
            // As a multi-user licence turns it on.
            security.SetRecordLocking(true);
            try
            {
                using (var form = OpenList("MembershipListView"))
                {
                    var grid = Grid(form);
                    SearchLastName(grid, "Lock" + tag);
                    // The search leaves one row, Mo's, so Edit Record opens his record window.
                    WhileOpen<WorkspaceRecordViewBase>(record =>
                    {
                        // While the window is open, a lock row for Mo must exist.
                        Assert.Contains(_f.DataSvc.GetCollection<RecordLockDto>(), l => l.RecordId == member.MemberId && l.WorkspaceTypeId == 1);
                        // Another user finds it held.
                        Assert.False(_f.DataSvc.Get<RecordLockDto>(1, member.MemberId, _f.DataSvc.CurrentUserId + 100).IsLocked);
                    }, () => Messenger.Default.Send(new ActionEditRecordMessage(), MembersTab));
                    // Closing the record window must remove the lock.
                    Assert.DoesNotContain(_f.DataSvc.GetCollection<RecordLockDto>(), l => l.RecordId == member.MemberId);
                }

                // A lock left behind is released from Home > Locked Records.
                Assert.True(security.LockRecord(WorkspaceTypeEnum.Members, member.MemberId, "Mo"));
                WhileOpen<ViewBase>(locks =>
                {
                    SelectRow(Find<MtGrid>(locks), (RecordLockDto l) => l.RecordId == member.MemberId);
                    // This window uses a plain Button, not MtButton.
                    Find<Button>(locks, "btnUnlock").PerformClick();
                }, () => MefService.GetExportedValue<IViewService>().OpenDialog("LockedRecordsView", null));
                Assert.DoesNotContain(_f.DataSvc.GetCollection<RecordLockDto>(), l => l.RecordId == member.MemberId);
            }
            finally
            {
                security.SetRecordLocking(false);
            }
        }

        #region Helpers

        /// <summary>
        /// A GUID in "N" format is 32 hex digits; the first six are used.
        /// </summary>
        private static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>A member with a current address, as the member record saves one.</summary>
        private MemberDto AddMember(string first, string last)
        {
            // The email is built from the first name.
            var member = new MemberDto { FirstName = first, LastName = last, StatusId = 1, Email = first + "@example.org" };
            Assert.True(_f.DataSvc.Update(member).IsOk);
            // The address is tied to the new member by its id and WorkspaceTypeId 1.
            Assert.True(_f.DataSvc.Update(new AddressDto { RecordId = member.MemberId, WorkspaceTypeId = 1, Address = "1 Main St", IsCurrentAddress = true }).IsOk);
            return member;
        }

        /// <summary>Opens a workspace window as the ribbon does and waits for its list.</summary>
        private static Form OpenList(string view)
        {
            // The window is looked up by its view name. Show, not ShowDialog, keeps it open while
            // the test drives it. The wait needs at least one row, so callers seed a record first.
            var form = MefService.GetExportedValue<Form>(view);
            form.Show();
            var grid = Grid(form);
            ClientFixture.WaitFor(() => grid.InnerGrid.Rows.Count > 0);
            return form;
        }

        /// <summary>Narrows the list by the basic search's last name, as its Search button does.</summary>
        private static void SearchLastName(MtGrid grid, string lastName)
        {
            WhileOpen<ViewBase>(search =>
            {
                ShowBasicSearch(search);
                Find<MtTextBoxControl>(search, "tbLastName").Text = lastName;
                Bar(search, "btnSearch").PerformClick();
                // The null check skips empty cells. A prefix match lets "Flag"+tag+"x" count as
                // well, so the toggle test's search shows both members.
                ClientFixture.WaitFor(() => grid.InnerGrid.Rows.Count > 0 && grid.InnerGrid.Rows.Cast<DataGridViewRow>().All(r => Cells(r).Any(c => c != null && c.StartsWith(lastName))));
            }, () => Messenger.Default.Send(new ActionSearchListMessage(), MembersTab));
        }

        private static MtGrid Grid(Control form) => Find<MtGrid>(form, "gvMain");

        /// <summary>
        /// The search window opens on the panel of the last search; its link goes back to the basic one.
        /// </summary>
        private static void ShowBasicSearch(Control search)
        {
            var link = Find<LinkLabel>(search, "lblSearchType");
            // OnClick is protected, so it is invoked through reflection to raise Click as a mouse
            // click would.
            if (link.Text.Contains("Basic"))
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
        }

        /// <summary>A button of the search window's own button bar.</summary>
        private static MtButton Bar(Control search, string name) => Find<MtButton>(Find<WorkspaceSearchButtonBar>(search), name);

        /// <summary>Selects the one row of the grid whose record matches, as a click on it does.</summary>
        private static void SelectRow<T>(MtGrid grid, Func<T, bool> match) where T : class
        {
            grid.InnerGrid.ClearSelection();
            // Each row's Tag holds the Telerik row info, whose DataBoundItem is the record. Single
            // throws unless exactly one row matches.
            grid.InnerGrid.Rows.Cast<DataGridViewRow>().Single(r => ((Telerik.WinControls.UI.GridViewRowInfo)r.Tag).DataBoundItem is T item && match(item)).Selected = true;
        }

        private static string Totals(Control form) => Find<Control>(form, "lblGridTotals").Text;

        /// <summary>
        /// Gives every cell value of every row as one flat array, so Contains can test any cell.
        /// </summary>
        private static string[] Cells(MtGrid grid) => grid.InnerGrid.Rows.Cast<DataGridViewRow>().SelectMany(Cells).ToArray();

        /// <summary>
        /// Empty cells become null entries rather than empty strings.
        /// </summary>
        private static string[] Cells(DataGridViewRow row) => row.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray();

        /// <summary>The next file dialog is given this path and saved; then saved runs.</summary>
        private static void AnswerSaveFileDialog(string path, Action saved = null)
        {
            void OnIdle(object sender, EventArgs e)
            {
                // The file dialog is recognised by its form type's name; this handler ignores
                // every other window.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                // The handler unhooks first, so that it answers only one dialog.
                Application.Idle -= OnIdle;
                // The file-name box is the one whose type is exactly ComboBox and which can be
                // typed into. First throws if there is none.
                All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(dialog).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                // saved runs in the same Idle callback, right after the Save click.
                saved?.Invoke();
            }
            Application.Idle += OnIdle;
        }

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would.
        /// </summary>
        private static void WhileOpen<TForm>(Action<TForm> check, Action open) where TForm : Form
        {
            // This snapshot makes sure only a window opened by open() is checked, not one that was
            // already on screen.
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            void OnIdle(object sender, EventArgs e)
            {
                // Idle fires once the modal window's message loop has nothing left to do, so the
                // form found here is shown and ready.
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                Application.Idle -= OnIdle;
                // The exception is caught here rather than left to escape the Idle handler. It is
                // thrown again after open() returns.
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                // Closing ends the modal loop and lets open() return. The check is skipped when
                // the checks have already disposed the form.
                if (!form.IsDisposed) form.Close();
            }
            Application.Idle += OnIdle;
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            // The original exception is kept as the inner exception.
            if (failure != null) throw new Exception(failure.Message, failure);
            // checkedForm stays false if open() returned without showing a TForm.
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        /// <summary>
        /// Returns the first matching control in depth-first order, or null if there is none.
        /// </summary>
        private static T Find<T>(Control root, string name = null) where T : class =>
            All(root).FirstOrDefault(c => c is T && (name == null || c.Name == name)) as T;

        /// <summary>
        /// Yields each control before its children, recursing through every nested container.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control control in root.Controls)
            {
                yield return control;
                foreach (var child in All(control)) yield return child;
            }
        }

        #endregion
    }
}
