/*
 * Tests the Home tab's Import Data wizard, To-Do List, deposits, stored comments, seasonal
 * addresses, and member files and photos by opening real windows through the view service and
 * driving them from an Application.Idle handler (WhileOpen). That handler finds the newly shown
 * form, sets view-model properties or clicks named buttons, and closes the form. The saved result
 * is then checked with raw SQL through the fixture. The fixture is shared by the "Client"
 * collection, so each test resets its recorded messages and logs in, and most tests put a random
 * tag in the names they create so that queries see only their own rows. Reflection reaches
 * non-public members: the SourceVm property of user controls and the GetControlToActivate and
 * SetActiveTab methods of record windows. Tests that need the Professional edition set the static
 * ApplicationService.ApplicationType and restore it in a finally block, so the setting does not
 * reach later tests.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Address;
using prironor.Client.Common.UserControls.Import;
using prironor.Client.Common.UserControls.Search;
using prironor.Client.Common.Services.Import;
using prironor.Client.Common.ViewModels.Address;
using prironor.Client.Common.ViewModels.Files;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Client.Common.ViewModels.Search;
using prironor.Client.Common.ViewModels.Import;
using prironor.Client.Common.ViewModels.ToDo;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.UserControls;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.CustomControls;
using prironor.Shared.Exceptions;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;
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
        /// <summary>
        /// Shared fixture that owns the database connection, the data service, the login and the
        /// list of messages the program has shown.
        /// </summary>
        private readonly ClientFixture _f;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset and login run before every
        /// test.
        /// </summary>
        public ImportToDoFilesTests(ClientFixture fixture)
        {
            _f = fixture;
            // Shown collects the messages the program displays. Clearing it keeps an earlier
            // test's "Import finished" from satisfying a later WaitFor.
            _f.Shown.Clear();
            // Resets the fixture's AnswerYes setting, so a value set by an earlier test does not
            // carry over.
            _f.AnswerYes = false;
            _f.LogIn();
        }

        /// <summary>
        /// Resolved from MEF on each use rather than cached in a field.
        /// </summary>
        private IViewService ViewSvc => MefService.GetExportedValue<IViewService>();

        /// <summary>
        /// Database name used as a schema prefix in raw SQL, as in {Db}.members.
        /// </summary>
        private string Db => MariaDbFixture.DatabaseFolder;

        [Fact]
        public void ImportData_AddsTheGoodMemberRowAndRefusesTheBadOneWithItsReason()
        {
            // Unregistered, an import adds only as many members as the limit leaves: the members other tests left go first.
            _f.DeleteMembers();
            // Six hex characters from a new Guid make the last names and cities unique in the
            // shared database, so the queries below match only this test's rows.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            var file = Path.Combine(_f.Db.RootDirectory, "members" + tag + ".csv");
            // A header and two data rows. The second row's birth date cannot be read as a date, so
            // that row should be refused while the first is imported.
            File.WriteAllText(file, "First Name,Last Name,Birth Date,City\n" +
                                    $"Alice,Walker{tag},1980-05-17,Lyon{tag}\n" +
                                    $"Bob,Stone{tag},the 40th of May,Lyon{tag}\n");
            // Indexed by each source field's ColumnNumber in the loop below, so the entries follow
            // the file's column order. The file's "City" column goes to the "City Code" target.
            var targets = new[] { "First Name", "Last Name", "Birth Date", "City Code" };
            string log = null;
            // The lambda runs while the modal import window is open; the last argument is what
            // opens it.
            WhileOpen<ViewBase>(view =>
            {
                var general = VmOf<ImportGeneralViewModel>(Find<ImportGeneralUserControl>(view));
                general.SelectedImportFile = file;
                general.SelectedDelimiter = general.DelimiterList.Single(d => d.DelimiterChar == ',');
                general.IsMemberImport = true;
                general.SelectedMemberImport = general.MemberImportTypes.First();
                // Moves the wizard from the general page to the mapping page.
                Click(view, "btnNext");

                var mapControl = Find<ImportMapUserControl>(view);
                // The messages shown so far serve as the failure text, so a refused step explains
                // itself.
                Assert.True(mapControl != null && mapControl.Visible, string.Join("\n", _f.Shown));
                var map = VmOf<ImportMapViewModel>(mapControl);
                // The mapping page lists the file's header names as source fields, in file order.
                Assert.Equal(new[] { "First Name", "Last Name", "Birth Date", "City" }, map.SourceFieldList.Select(s => s.ColumnName));
                Assert.Equal(new[] { "Source Field", "Target Field" }, Find<MtGrid>(mapControl).Columns.Select(c => c.HeaderText));
                foreach (var source in map.SourceFieldList.ToList())
                {
                    map.SelectedSourceField = source;
                    // Selecting a source field and then a target column pairs the two. Single
                    // throws unless exactly one target has that display name.
                    map.SelectedTargetColumn = map.TargetColumnList.Single(t => t.ColumnDisplayName == targets[source.ColumnNumber]);
                }
                Click(mapControl, "btnNext");

                var results = Find<ImportResultsUserControl>(view);
                Assert.True(results != null && results.Visible, string.Join("\n", _f.Shown));
                Click(results, "btnImport");
                // The import finishes by showing a message, so the test waits for it before
                // reading the log.
                ClientFixture.WaitFor(() => _f.Shown.Any(s => s.StartsWith("Import finished")));
                // The log path is read from the import log helper while the window is still open.
                log = File.ReadAllText(MefService.GetExportedValue<IImportLogHelper>().LogFile);
            }, () => ViewSvc.OpenDialog("ImportDataView", null));

            // The unreadable date counts as a warning, not an error, and that row is skipped.
            Assert.Contains(_f.Shown, s => s.StartsWith("Import finished with 0 errors and 1 warning logged."));
            // DATE_FORMAT returns the stored date as text, so it can be compared with the file's
            // value.
            Assert.Equal("1980-05-17", _f.Sql($"SELECT DATE_FORMAT(birthdate, '%Y-%m-%d') FROM {Db}.members WHERE lname = 'Walker{tag}'"));
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.members WHERE lname = 'Stone{tag}'"));
            // The city is a list entry: made for the first row, matched for the second.
            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {Db}.lst_city WHERE city_name = 'Lyon{tag}'"));
            // Follows member to member_address to lst_city to show that the imported member's
            // address points at the city entry.
            Assert.Equal($"Lyon{tag}", _f.Sql($"SELECT c.city_name FROM {Db}.members m JOIN {Db}.member_address a ON a.member_id = m.id JOIN {Db}.lst_city c ON c.id = a.city_id WHERE m.lname = 'Walker{tag}'"));
            // Log row numbers count the header as row 1, so Alice is row 2 and Bob row 3.
            Assert.Contains("Row: 2 - Record Imported Successfully", log);
            Assert.Contains("Row: 3 - [WARNING] ", log);
            Assert.Contains("the 40th of May", log);
            Assert.Contains("Row: 3 - Record Not Imported", log);
        }

        [Fact]
        public void ImportData_TakesAGroupsDuesCheckBoxDecimalFieldAndOnlyTheAddressItsColumnsGive()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            // An importable decimal custom field on groups. Its display name matches a header in
            // the file, so the mapping loop below can find it as a target.
            var rent = new CustomFieldDefinitionDto { CustomFieldName = "Hall Rent " + tag, RecordUsageId = (int)RecordUsageTypeEnum.Groups, ColumnTypeId = (int)ColumnDataType.Decimal,
                CriteriaTypeId = (int)CustomFieldCriteriaType.Decimal, FieldSizeLimit = 10, IsImportable = true, IsAllowNull = true };
            Assert.True(_f.DataSvc.Update(rent).IsOk);
            var file = Path.Combine(_f.Db.RootDirectory, "dues" + tag + ".csv");
            // The Chess row leaves the last column, Group City Code, empty. The Choir row gives it
            // a city.
            File.WriteAllText(file, $"Group Name,Yearly Dues,Group Mailings,Hall Rent {tag},Group City Code\n" + $"Chess{tag},25.00,N,12.5,\n" + $"Choir{tag},10,Y,3,Paris{tag}\n");
            WhileOpen<ViewBase>(view =>
            {
                var general = VmOf<ImportGeneralViewModel>(Find<ImportGeneralUserControl>(view));
                general.SelectedImportFile = file;
                general.SelectedDelimiter = general.DelimiterList.Single(d => d.DelimiterChar == ',');
                general.IsGroupImport = true;
                general.SelectedGroupImport = general.GroupImportTypes.First();
                Click(view, "btnNext");

                var mapControl = Find<ImportMapUserControl>(view);
                var map = VmOf<ImportMapViewModel>(mapControl);
                foreach (var source in map.SourceFieldList.ToList())
                {
                    map.SelectedSourceField = source;
                    // Every header must equal some target's display name exactly, or Single
                    // throws.
                    map.SelectedTargetColumn = map.TargetColumnList.Single(t => t.ColumnDisplayName == source.ColumnName);
                }
                Click(mapControl, "btnNext");
                Click(Find<ImportResultsUserControl>(view), "btnImport");
                ClientFixture.WaitFor(() => _f.Shown.Any(s => s.StartsWith("Import finished")));
            }, () => ViewSvc.OpenDialog("ImportDataView", null));

            Assert.Contains(_f.Shown, s => s.StartsWith("Import finished with 0 errors and 0 warnings logged."));
            // ROUND(..., 2) turns 25.00 into "25.00", and mailings_ind keeps the file's N.
            Assert.Equal("25.00|N", _f.Sql($"SELECT CONCAT(ROUND(yearly_dues, 2), '|', mailings_ind) FROM {Db}.clubs WHERE clubname = 'Chess{tag}'"));
            // vw_column_catalogue names the physical column (cname) of sys_custom_field_data that
            // holds the custom field, and the next query puts that name into its SELECT.
            var slot = _f.Sql($"SELECT cname FROM {Db}.vw_column_catalogue WHERE ColumnDisplayName = 'Hall Rent {tag}'");
            // These queries use workspace_type_id 2 for groups; the member queries further down
            // use 1.
            Assert.Equal("12.5", _f.Sql($"SELECT d.{slot} FROM {Db}.clubs c JOIN {Db}.sys_custom_field_data d ON d.record_id = c.id AND d.workspace_type_id = 2 WHERE c.clubname = 'Chess{tag}'"));
            // A row with no address value gets no address; a row with a city gets its own.
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.clubs c JOIN {Db}.sys_address a ON a.record_id = c.id AND a.workspace_type_id = 2 WHERE c.clubname = 'Chess{tag}'"));
            Assert.Equal($"Paris{tag}", _f.Sql($"SELECT l.city_name FROM {Db}.clubs c JOIN {Db}.sys_address a ON a.record_id = c.id AND a.workspace_type_id = 2 JOIN {Db}.lst_city l ON l.id = a.city_id WHERE c.clubname = 'Choir{tag}'"));
        }

        [Fact]
        public void ImportData_RefusesAValueThatDoesNotFitItsField()
        {
            // A capacity past the largest whole number an activity holds.
            var capacity = new ColumnDetailDto { ColumnName = "act_capacity", ColumnDisplayName = "Capacity", AreaId = (int)ColumnAreaTable.Activity, ColumnTypeName = "Number" };
            // Writes one value through the activity import. The refusal must surface as an
            // ImportException whose message quotes the value.
            var ex = Assert.Throws<ImportException>(() => new ActivityImport().Write(capacity, "3000000000"));
            Assert.Contains("3000000000", ex.Message);
        }

        [Fact]
        public void ToDoList_AddsAnItemToAnEmptyListThenMarksItDone()
        {
            // Empties the to-do table, so the list opens with no row, as the test name requires.
            _f.Sql($"DELETE FROM {Db}.todo");
            var description = "Renew the hall booking " + Guid.NewGuid().ToString("N").Substring(0, 6);
            WhileOpen<ViewBase>(view =>
            {
                // The child control's view model is the editor that holds IsEditMode and the
                // record being edited.
                var editor = (GeneralToDoChildViewModel)Find<IListMaintChildUserControl>(view).GetSourceViewModel();
                Click(view, "pbAdd");
                Find<Control>(view, "tbDescription").Text = description;
                Click(view, "btnSave");
                // Leaving edit mode after a save means the save was accepted.
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));

                // The list had no row when it opened: its edit button follows the new selection.
                Click(view, "pbEdit");
                Assert.True(editor.IsEditMode);
                Find<MtToggle>(view, "tgCompleted").Value = true;
                Click(view, "btnSave");
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
            }, () => ViewSvc.OpenDialog(ExportKeys.GeneralToDoList, null));

            // Marking the item done stores complete_ind 'Y'.
            Assert.Equal("Y", _f.Sql($"SELECT complete_ind FROM {Db}.todo WHERE description = '{description}'"));
            // The same save records who completed the item, and the query also requires
            // completed_date to be set.
            Assert.Equal(_f.DataSvc.CurrentUserId.ToString(), _f.Sql($"SELECT completed_by_user_id FROM {Db}.todo WHERE description = '{description}' AND completed_date IS NOT NULL"));
        }

        [Fact]
        public void ToDoList_ANewItemsTypeDecidesWhetherTheAssigneeTextOrTheMemberListShows()
        {
            WhileOpen<ViewBase>(view =>
            {
                var editor = (GeneralToDoChildViewModel)Find<IListMaintChildUserControl>(view).GetSourceViewModel();
                // The three controls are looked up once. Their Enabled and Visible state is then
                // read as the selection changes.
                var type = Find<MtComboBox>(view, "ddToDoType");
                var assignee = Find<MtTextBoxControl>(view, "tbAssignedToDisplay");
                var members = Find<MtComboBox>(view, "ddMemberNameList");
                Click(view, "pbAdd");
                // For a new item, the type can be chosen and the assignee text shows.
                Assert.True(type.Enabled);
                Assert.True(assignee.Visible);

                // SelectedValue takes the list entry object itself, found by its display text.
                type.SelectedValue = editor.ToDoTypeList.Single(t => t.DisplayValueProperty == "Member Items");
                Assert.True(members.Visible);
                Assert.False(assignee.Visible);

                type.SelectedValue = editor.ToDoTypeList.Single(t => t.DisplayValueProperty == "User Items");
                Assert.True(assignee.Visible);
                Assert.False(members.Visible);
            }, () => ViewSvc.OpenDialog(ExportKeys.GeneralToDoList, null));
        }

        [Fact]
        public void ToDoListSettings_LeaveOutDoneItems_AndAMembersToDoTabListsTheMembersItems()
        {
            var member = AddMember("Ruth", "Baker");
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            // Two items for the same member: open has no completion, and done is complete with a
            // completed date.
            var open = new MemberToDoDto { AssignedMemberId = member.MemberId, Description = "Send the minutes " + tag, DueDate = DateTime.Today, CreatedDate = DateTime.Now, CreatedByUserId = _f.DataSvc.CurrentUserId, UpdatedDate = DateTime.Now };
            var done = new MemberToDoDto { AssignedMemberId = member.MemberId, Description = "Book the hall " + tag, DueDate = DateTime.Today, CreatedDate = DateTime.Now, CreatedByUserId = _f.DataSvc.CurrentUserId, UpdatedDate = DateTime.Now, IsComplete = true, CompletedDate = DateTime.Now };
            Assert.True(_f.DataSvc.Update(open).IsOk);
            Assert.True(_f.DataSvc.Update(done).IsOk);

            try
            {
                // The settings window opens from inside the list window, so a second WhileOpen
                // nests inside the first.
                WhileOpen<ViewBase>(view =>
                {
                    var list = (GeneralToDoParentViewModel)Find<IListMaintParentUserControl>(view).GetSourceViewModel();
                    // With the default settings, completed items are listed.
                    Assert.Contains(list.RecordList, t => t.Description == done.Description);
                    WhileOpen<ViewBase>(settings =>
                    {
                        // Turns off the setting that includes completed items, then saves it.
                        Find<MtToggle>(settings, "tgIncludeCompleted").Value = false;
                        Click(settings, "btnSave");
                    }, list.OpenListSettings);

                    // After the settings save, the list is reloaded. The assignee shows as "Last,
                    // First".
                    Assert.Contains(list.RecordList, t => t.Description == open.Description && t.AssignedTo == "Baker, Ruth");
                    Assert.DoesNotContain(list.RecordList, t => t.Description == done.Description);
                }, () => ViewSvc.OpenDialog(ExportKeys.GeneralToDoList, null));
            }
            finally
            {
                // The setting is stored as a preference, so it is set back to "Y" even if the test
                // fails, leaving later tests with done items listed.
                var pref = _f.DataSvc.GetPreference(Preference.TodIncludeComplete);
                pref.PreferenceValue = "Y";
                _f.DataSvc.SetPreference(pref);
            }

            // The record window opens on this record, with a binding list holding only it.
            var record = new WorkspaceListDto { RecordId = member.MemberId, SearchName = "Baker, Ruth" };
            WhileOpen<WorkspaceRecordViewBase>(memberView =>
            {
                // Opens the member's To-Do tab directly, as the tab button would.
                var tab = OpenTab(memberView, TabSectionEnum.MbrToDo);
                var items = (MemberToDoParentViewModel)Find<IListMaintParentUserControl>((Control)tab).GetSourceViewModel();
                // The member's tab lists both items, open and done; sorting makes the comparison
                // ignore order.
                Assert.Equal(new[] { done.Description, open.Description }.OrderBy(d => d), items.RecordList.Select(t => t.Description).OrderBy(d => d));
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight),
                new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));
        }

        [Fact]
        public void Deposits_AddADepositOfThePostingsChosenInItsSearch()
        {
            var member = AddMember("Otto", "Meyer");
            // A credit posting type. Its PostingTypeId is filled in by Update and used by the
            // posting below.
            var type = new PostingTypeListDto { PostingTypeName = "Deposit Gift", DebitCreditType = "C", AvailabilityId = 2, IsActive = true };
            Assert.True(_f.DataSvc.Update(type).IsOk);
            var gift = new MemberPostingDto { MemberId = member.MemberId, PostingTypeId = type.PostingTypeId, Amount = 42.5m, DatePosted = DateTime.Today, DateRecognized = DateTime.Today };
            // A 42.5 posting dated today, so a search from today finds it.
            Assert.True(_f.DataSvc.Update(gift).IsOk);

            DepositDto deposit = null;
            WhileOpen<ViewBase>(view =>
            {
                var editor = (DepositsChildViewModel)Find<IListMaintChildUserControl>(view).GetSourceViewModel();
                Click(view, "pbAdd");
                // The posting search window opens from the deposit editor's btnSearch, inside the
                // deposit window.
                WhileOpen<ViewBase>(search =>
                {
                    var postings = VmOf<QuickSearchPostingViewModel<PostingQuickSearchResultDto>>(Find<QuickSearchPostingUserControl>(search));
                    postings.FromDate = DateTime.Today;
                    // FromDate of today limits the results to postings dated today or later.
                    postings.Search();
                    var grid = Find<MtGrid>(search);
                    // Exactly one result row is the gift posting.
                    Assert.Single(grid.Rows, r => ((PostingQuickSearchResultDto)r.DataBoundItem).RecordId == gift.PostingId);
                    // Selects only the gift row and deselects any others, so Use Selected passes
                    // just that posting.
                    foreach (var row in grid.Rows) row.IsSelected = ((PostingQuickSearchResultDto)row.DataBoundItem).RecordId == gift.PostingId;
                    Click(search, "btnUseSelected");
                }, () => Click(view, "btnSearch"));

                // Taking the chosen posting sets the deposit's amount to the posting's 42.5.
                deposit = editor.RecordToEdit;
                Assert.Equal(42.5m, deposit.Amount);
                Click(view, "btnSave");
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
            }, () => ViewSvc.OpenDialog(ExportKeys.Deposits, null));

            Assert.Equal("42.50", _f.Sql($"SELECT ROUND(amount, 2) FROM {Db}.sys_deposit WHERE id = {deposit.DepositId}"));
            // The saved deposit is dated today and has been given a deposit number above zero.
            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {Db}.sys_deposit WHERE id = {deposit.DepositId} AND DATE(deposit_date) = CURDATE() AND deposit_number > 0"));
            // The deposit's detail row links it to the chosen posting.
            Assert.Equal(gift.PostingId.ToString(), _f.Sql($"SELECT posting_id FROM {Db}.sys_deposit_detail WHERE deposit_id = {deposit.DepositId}"));
        }

        [Fact]
        public void StoredComments_AStoredCommentIsAddedAndThenLoadedIntoACommentField()
        {
            // The tag makes the comment text unique, so the count below is exactly one.
            var text = "Thank you for your gift " + Guid.NewGuid().ToString("N").Substring(0, 6);
            WhileOpen<ViewBase>(view =>
            {
                Click(view, "pbAdd");
                Find<Control>(view, "tbComments").Text = text;
                Click(view, "btnSave");
            }, () => ViewSvc.OpenDialog(ExportKeys.EditStoredComments, null));
            // The stored comment window saved one row with this text.
            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {Db}.lst_stored_comment WHERE comment_text = '{text}'"));

            // The comment button is offered in the Professional edition.
            var edition = ApplicationService.ApplicationType;
            ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
            // A host form gives the text box and the button window handles. It is shown so the
            // click runs as on screen.
            using (var form = new Form())
            {
                var field = new MtTextBoxControl { Text = "Dear Ann. ", MaxLength = 500 };
                var button = new LoadStoredCommentButton();
                form.Controls.Add(field);
                form.Controls.Add(button);
                // Ties the button to the text box that will receive the chosen comment.
                button.SetTargetTextBox(field);
                form.Show();
                // The user puts the caret after the text.
                field.Select(field.Text.Length, 0);
                try
                {
                    // The chooser window opens from the button's click.
                    WhileOpen<ViewBase>(chooser =>
                    {
                        var grid = Find<MtGrid>(chooser);
                        // Single selects the row with this test's comment and throws if that text
                        // is not exactly one row.
                        grid.Rows.Single(r => ((StoredCommentListDto)r.DataBoundItem).CommentText == text).IsSelected = true;
                        Click(chooser, "btnSave");
                    }, button.PerformClick);
                }
                finally
                {
                    ApplicationService.ApplicationType = edition;
                }

                // The comment is inserted at the caret, here after "Dear Ann. ", so the result is
                // the two joined.
                Assert.Equal("Dear Ann. " + text, field.Text);
            }
        }

        [Fact]
        public void SeasonalAddress_SetOnTheAddress_IsTheCurrentAddressWithinItsDates()
        {
            var member = AddMember("Vera", "Winter");
            // The default address type, used for both addresses so they are alike except for their
            // text and current flag.
            var addressType = _f.DataSvc.Get<AddressDefaultsDto>().AddressTypeId;
            var home = new AddressDto { RecordId = member.MemberId, WorkspaceTypeId = 1, AddressTypeId = addressType, Address = "1 Home Street", IsCurrentAddress = true };
            var south = new AddressDto { RecordId = member.MemberId, WorkspaceTypeId = 1, AddressTypeId = addressType, Address = "9 Palm Avenue", IsCurrentAddress = false };
            Assert.True(_f.DataSvc.Update(home).IsOk);
            Assert.True(_f.DataSvc.Update(south).IsOk);
            // Days as the day list numbers them (a leap year): the south address holds today and
            // the next 29 days, the home address the rest of the year.
            var today = new DateTime(2000, DateTime.Today.Month, DateTime.Today.Day).DayOfYear;
            // Wraps an offset from today into 1..366. For example, if today is day 365, Day(29) is
            // (364 + 29 + 366) % 366 + 1 = 28. If today is day 1, Day(-1) is 366.
            short Day(int offset) => (short)((today - 1 + offset + 366) % 366 + 1);

            // The record window asks for an occupation and a reference: a new database lists none.
            _f.Sql($"INSERT INTO {Db}.lst_occupation (occupation_name, default_ind) SELECT 'Pilot', 'Y' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM {Db}.lst_occupation)");
            _f.Sql($"INSERT INTO {Db}.lst_reference (reference_name, default_ind) SELECT 'Friend', 'Y' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM {Db}.lst_reference)");
            System.Collections.Generic.List<AddressDateRangeDto> ranges = null;
            // The date range button needs the Professional edition, so the edition is switched and
            // restored in the finally block.
            var edition = ApplicationService.ApplicationType;
            ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
            try
            {
                var record = new WorkspaceListDto { RecordId = member.MemberId, SearchName = "Winter, Vera" };
                WhileOpen<WorkspaceRecordViewBase>(memberView =>
                {
                    // South covers today through today + 29, and home covers today + 30 through
                    // yesterday, so between them they cover every day of the year.
                    SetDateRange(memberView, south.Address, Day(0), Day(29));
                    SetDateRange(memberView, home.Address, Day(30), Day(-1));
                    // Gathers every address control's date ranges and stamps each with its address
                    // id and workspace type, so the ranges can be saved directly after the window
                    // is cancelled.
                    ranges = FindAll<AddressMaintUserControl>(memberView).Select(c => VmOf<AddressMaintViewModel>(c).AddressRecord)
                        .SelectMany(a => a.AddressDateRanges.Select(r => { r.AddressId = a.AddressId; r.WorkspaceTypeId = a.WorkspaceTypeId; return r; })).ToList();
                    // Cancels the record window, so nothing is saved through it; the ranges are
                    // saved below.
                    Click(memberView, "btnCancel");
                }, () => ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight),
                    new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));
            }
            finally
            {
                ApplicationService.ApplicationType = edition;
            }

            // One of the two ranges runs past the year's end: it is kept as two. The ranges are
            // saved as the address's save does (AddressMaintViewModel.SaveDateRanges).
            Assert.InRange(ranges.Count, 2, 3);
            foreach (var range in ranges) Assert.True(_f.DataSvc.Update(range).IsOk);
            Assert.Equal(ranges.Count.ToString(), _f.Sql($"SELECT COUNT(*) FROM {Db}.sys_address_date_range WHERE address_id IN ({home.AddressId}, {south.AddressId})"));
            // After the ranges are saved, south, whose range holds today, is the member's current
            // address.
            Assert.Equal("9 Palm Avenue", _f.Sql($"SELECT address FROM {Db}.sys_address WHERE record_id = {member.MemberId} AND workspace_type_id = 1 AND current_ind = 'Y'"));
            // At a login 40 days on, the home address is the current one again.
            _f.Sql($"CALL {Db}.sp_SYS_StartupProcessDriver(NOW() + INTERVAL 40 DAY, {_f.DataSvc.CurrentUserId})");
            Assert.Equal("1 Home Street", _f.Sql($"SELECT address FROM {Db}.sys_address WHERE record_id = {member.MemberId} AND workspace_type_id = 1 AND current_ind = 'Y'"));
        }

        [Fact]
        public void FilesTab_StoresAFileOnAMember()
        {
            var member = AddMember("Nina", "Ross");
            // The member id in the file name keeps each run's file apart.
            var file = Path.Combine(_f.Db.RootDirectory, "minutes" + member.MemberId + ".txt");
            File.WriteAllText(file, "Minutes of the spring meeting");
            var record = new WorkspaceListDto { RecordId = member.MemberId, SearchName = "Ross, Nina" };
            WhileOpen<WorkspaceRecordViewBase>(memberView =>
            {
                var tab = (Control)OpenTab(memberView, TabSectionEnum.MbrFile);
                var list = (FilesParentViewModel)Find<IListMaintParentUserControl>(tab).GetSourceViewModel();
                var editor = (FilesChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel();
                // Adds a file row on the Files tab and puts the editor into edit mode.
                Click(tab, "pbAdd");
                // What the file chooser sets.
                editor.RecordToEdit.FilePath = file;
                editor.RecordToEdit.FileType = "txt";
                editor.RecordToEdit.FileDescription = "minutes";
                // The record window's save also saves the tab's pending file.
                Click(memberView, "btnSave");
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
                // With a saved file in the list, opening a file is enabled.
                Assert.True(list.IsOpenFileEnabled);
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight),
                new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));

            // CAST(file_data AS CHAR) reads the stored bytes back as text, showing that the file's
            // contents were stored and not only its path.
            Assert.Equal("minutes|Minutes of the spring meeting", _f.Sql($"SELECT CONCAT(file_desc, '|', CAST(file_data AS CHAR)) FROM {Db}.sys_associated_file WHERE record_id = {member.MemberId} AND workspace_type_id = 1"));
        }

        [Fact]
        public void PhotoEditor_RotatesAndResizesTheMembersPhotoAndTheRecordStoresIt()
        {
            // A random eight-character DisplayId keeps the member apart from others in the shared
            // database.
            var member = new MemberDto { FirstName = "Ida", LastName = "Lens", StatusId = 1, StartDate = DateTime.Today, DisplayId = Guid.NewGuid().ToString("N").Substring(0, 8) };
            Assert.True(_f.DataSvc.Update(member).IsOk);
            byte[] png;
            // A 40 x 20 blank bitmap, saved as PNG bytes for the member's photo.
            using (var bitmap = new System.Drawing.Bitmap(40, 20))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                png = stream.ToArray();
            }
            // Stores the photo before the record window opens, so the photo editor has an image to
            // load.
            Assert.True(_f.DataSvc.Update(new MemberPhotoDto { RecordId = member.MemberId, FileType = "png", BlobData = png, BlobDataTypeId = (sbyte)BlobDataType.Member }).IsOk);
            var record = new WorkspaceListDto { RecordId = member.MemberId, SearchName = "Lens, Ida" };
            WhileOpen<WorkspaceRecordViewBase>(memberView =>
            {
                WhileOpen<ViewBase>(editor =>
                {
                    // Turning 40 x 20 by 90 degrees gives 20 x 40.
                    FindAll<Button>(editor).First(b => b.Text == "Rotate 90°").PerformClick();
                    // The resize window keeps the aspect ratio: 20 x 40 at width 10 is 10 x 20.
                    WhileOpen<Form>(resize =>
                    {
                        Find<NumericUpDown>(resize, "radSpinEditorWidth").Value = 10;
                        Click(resize, "radButtonSave");
                    }, () => FindAll<Button>(editor).First(b => b.Text == "Resize").PerformClick());
                    // The split button's default item saves the edited photo back to the record
                    // window.
                    Find<MtSplitButton>(editor, "btnSave").DefaultItem.PerformClick();
                }, () => Find<Button>(memberView, "btnEditPhoto").PerformClick());
                // The record window's save writes the photo to the database.
                Click(memberView, "btnSave");
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight),
                new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));

            // Reads the stored photo back and checks the size after the rotate and the resize.
            var saved = _f.DataSvc.Get<MemberPhotoDto>(member.MemberId, BlobDataType.Member);
            using (var image = System.Drawing.Image.FromStream(new MemoryStream(saved.BlobData)))
                Assert.Equal(new System.Drawing.Size(10, 20), image.Size);
        }

        /// <summary>
        /// The address's date range button and its window, as the user sets one range.
        /// </summary>
        private void SetDateRange(Control recordView, string address, short from, short to)
        {
            // Finds the address control by its address text; Single throws if none or more than
            // one match.
            var addressControl = FindAll<AddressMaintUserControl>(recordView).Single(c => VmOf<AddressMaintViewModel>(c).AddressRecord.Address == address);
            // The user picks the address's page first.
            var page = addressControl.Parent;
            while (!(page is RadPageViewPage)) page = page.Parent;
            ((RadPageView)page.Parent).SelectedPage = (RadPageViewPage)page;
            // The date range window opens from the address control's btnEditDateRange.
            WhileOpen<ViewBase>(ranges =>
            {
                Click(ranges, "pbAdd");
                var range = VmOf<AddressDateRangeChildViewModel>(Find<AddressDateRangeChildUserControl>(ranges));
                // Chooses the from and to days by number from the window's own day lists.
                range.SelectedFromDayOfYearDto = range.FromDayOfYearList.Single(d => d.DayOfYear == from);
                range.SelectedToDayOfYearDto = range.ToDayOfYearList.Single(d => d.DayOfYear == to);
                Click(ranges, "btnSave");
                // Leaving edit mode means the range was accepted; the messages shown explain a
                // refusal.
                Assert.True(range.IsEditMode == false, string.Join("\n", _f.Shown));
                // Closes the range window, leaving the range on the address's view model.
                Click(ranges, "btnCancel");
            }, () => Click(addressControl, "btnEditDateRange"));
        }

        #region Helpers

        /// <summary>
        /// The activity import as it writes one mapped value into the row's activity.
        /// </summary>
        private class ActivityImport : ImportActivityFactory
        {
            /// <summary>
            /// Builds the activity import with the services MEF supplies, so the test can call its
            /// protected write step directly.
            /// </summary>
            public ActivityImport() : base(MefService.GetExportedValue<IInputService>(), MefService.GetExportedValue<IImportLookupService>(),
                MefService.GetExportedValue<IImportLogHelper>(), MefService.GetExportedValue<IDataService>())
            {
            }

            public void Write(ColumnDetailDto column, string value)
            {
                // Clears the state kept for the previous row before one value is written, as a new
                // data row would.
                ResetForNewDataRow();
                WriteValueToImportDto(column, value);
            }
        }

        /// <summary>
        /// Reads the control's non-public SourceVm property by reflection and casts it to T.
        /// </summary>
        private static T VmOf<T>(Control control) =>
            (T)control.GetType().GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);

        /// <summary>
        /// Controls.Find searches all descendants. The first visible control with that name is cast
        /// to Button and clicked.
        /// </summary>
        private static void Click(Control root, string name) =>
            ((Button)root.Controls.Find(name, true).First(c => c.Visible)).PerformClick();

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would.
        /// </summary>
        private static void WhileOpen<TForm>(Action<TForm> check, Action open) where TForm : Form
        {
            // Forms already open are recorded, so the handler picks only a window this call opens,
            // even if one of the same type is already open, as with nested calls.
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            // Idle fires in the modal message loop that open() enters. The handler waits until the
            // new form is visible.
            void OnIdle(object sender, EventArgs e)
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                // Unsubscribing first means check runs once, on the first matching form.
                Application.Idle -= OnIdle;
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                // The form is closed only if check left DialogResult at None; a button such as
                // btnSave may already have closed it.
                if (form.DialogResult == DialogResult.None) form.Close();
            }
            Application.Idle += OnIdle;
            // open() returns when the modal window closes. The finally block removes the handler
            // if no window ever appeared.
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            // Wraps the failure with its message and keeps the original as the inner exception.
            if (failure != null) throw new Exception(failure.Message, failure);
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        /// <summary>
        /// Searches all descendants by name and returns the first of type T. First throws if none
        /// matches.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control =>
            root.Controls.Find(name, true).OfType<T>().First();

        private MemberDto AddMember(string first, string last)
        {
            var member = new MemberDto { FirstName = first, LastName = last, StatusId = 1, StartDate = DateTime.Today };
            // Update fills in the new MemberId on the DTO, which callers then use.
            var result = _f.DataSvc.Update(member);
            Assert.True(result.IsOk, result.Message);
            return member;
        }

        /// <summary>
        /// What the record window's tab button does once the window is in front (no window
        /// manager here makes it so).
        /// </summary>
        private static IMtWorkspaceRecordTabSection OpenTab(WorkspaceRecordViewBase view, TabSectionEnum section)
        {
            // Both members are non-public, so they are called through reflection.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // Asks the window for the control of the given tab section.
            var tab = (IMtWorkspaceRecordTabSection)view.GetType().GetMethod("GetControlToActivate", flags).Invoke(view, new object[] { section });
            Assert.NotNull(tab);
            // SetActiveTab is looked up on WorkspaceRecordViewBase itself and shows the tab as the
            // active one.
            typeof(WorkspaceRecordViewBase).GetMethod("SetActiveTab", flags).Invoke(view, new object[] { section, tab });
            return tab;
        }

        /// <summary>
        /// Yields every descendant of type T, depth first, each control before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> FindAll<T>(Control root) where T : class
        {
            foreach (Control control in root.Controls)
            {
                if (control is T found) yield return found;
                foreach (var inner in FindAll<T>(control)) yield return inner;
            }
        }

        /// <summary>
        /// Returns the first descendant of type T, depth first, or null when there is none; callers
        /// such as the results page check rely on the null.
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

        #endregion
    }
}
