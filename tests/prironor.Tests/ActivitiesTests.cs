/*
 * Drives the activity and front-desk client code end to end. Each test seeds rows through the
 * fixture's data service or raw SQL, opens the real list forms, record windows and dialogs as the
 * program opens them, and acts on their controls or view models. It then checks the result in the
 * database or in view model state. WhileOpen links the steps: it hooks Application.Idle so a check
 * runs inside the modal loop of the window an action shows, then closes that window so the action
 * returns. Reflection reaches non-public members such as tab activation, the record window's data
 * container and protected grid events. The constructor and Dispose reset shared fixture state and
 * the edition around each test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using prironor.Client.Activities.Services;
using prironor.Client.Activities.UserControls;
using prironor.Client.Activities.UserControls.FrontDesk;
using prironor.Client.Activities.ViewModels;
using prironor.Client.Activities.ViewModels.FrontDesk;
using prironor.Client.Activities.Views;
using prironor.Client.Common.Ribbon.Activities;
using prironor.Client.Common.ViewModels.Activity;
using prironor.Client.Common.Views.Activity;
using prironor.Client.Common.ViewModels.Search;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Client.Common.Views.Email;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Messages.FrontDesk;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Activities tab and the Front Desk: the activity list's jobs, the activity record and its
    /// tabs, attendance with its limits and automatic postings, and the front desk attended and
    /// unattended, through their view models and windows as the client joins them, on the
    /// fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class ActivitiesTests : IDisposable
    {
        /// <summary>
        /// The collection fixture shared by every test in the Client collection, so anything a test
        /// changes on it, such as shown messages or the confirmation answer, carries over unless
        /// reset.
        /// </summary>
        private readonly ClientFixture _f;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the edition in
        /// force before the constructor switches to Professional, and Dispose puts it back.
        /// </summary>
        private readonly ApplicationTypeEnum _edition = ApplicationService.ApplicationType;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. It empties
        /// the list of messages shown, makes confirmation prompts answer No unless a test sets
        /// AnswerYes, logs in, and selects the Professional edition so the Professional record
        /// windows open.
        /// </summary>
        public ActivitiesTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = false;
            _f.LogIn();
            ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
        }

        /// <summary>
        /// Restores the edition captured before this test, so a test that switches to Standard does
        /// not leak that into the next one.
        /// </summary>
        public void Dispose() => ApplicationService.ApplicationType = _edition;

        /// <summary>
        /// The database name, used as a schema prefix in the raw SQL the tests run.
        /// </summary>
        private static string Db => MariaDbFixture.DatabaseFolder;

        /// <summary>
        /// Resolved from MEF on each access rather than cached.
        /// </summary>
        private IViewService ViewSvc => MefService.GetExportedValue<IViewService>();

        [Fact]
        public void ActivityList_AddsCopiesAndDeletesAnActivity()
        {
            var name = Unique("Yoga");
            WorkspaceListLoadedMessage loaded = null;
            // The token limits the handler to the activity workspace's load message. Loaded is set
            // once the list has fetched its rows.
            Messenger.Default.Register<WorkspaceListLoadedMessage>(this, (int)WorkspaceTypeEnum.Activity, m => loaded = m);
            var list = (WorkspaceListViewModel)MefService.GetExportedValue<IWorkspaceListViewModel>(ExportKeys.ActivityList);
            _f.Init(list, new MtGrid());
            // Add, Copy and Delete act on the loaded list, so the test blocks until the load
            // message arrives. The registration is dropped right after, so later messages never
            // reach this instance.
            ClientFixture.WaitFor(() => loaded != null);
            Messenger.Default.Unregister(this);

            // Add opens the Professional record window; its Save stores the activity.
            WhileOpen<ActivityRecordView>(view =>
            {
                Find<MtTextBoxControl>(view).Text = name;
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
            }, list.AddRecord);
            // Sql gives null when no row matches. That null becomes 0, so the next assertion fails
            // with the shown messages rather than with a parse error.
            var id = int.Parse(_f.Sql($"SELECT id FROM {Db}.e_activity WHERE act_name = '{name}'") ?? "0");
            Assert.True(id > 0, string.Join("\n", _f.Shown));
            // A limit of 3 on status 1 is stored directly, so the copy below can be checked for
            // carrying the limits over.
            Assert.True(_f.DataSvc.Update(new ActivityStatusAttendanceLimitDto { ActivityId = id, StatusId = 1, AttendanceLimit = 3 }).IsOk);

            // Copy works from SelectedRecord, so a minimal row holding only the id and name is
            // enough.
            var row = new WorkspaceListDto { RecordId = id, SearchName = name };
            list.SelectedRecord = row;
            WhileOpen<CopyActivityView>(view =>
            {
                Find<MtTextBoxControl>(view).Text = name + " copy";
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
            }, list.CopySelectedRecord);
            // The copy's joined limit row must read 3, which shows Copy duplicated the attendance
            // limits under the new activity.
            Assert.Equal("3", _f.Sql($"SELECT l.attendance_limit FROM {Db}.e_activity e JOIN {Db}.act_attendance_limit l ON l.act_id = e.id WHERE e.act_name = '{name} copy'"));

            // Delete works on the list's selection, so a one-row grid is bound to the same row and
            // its row is selected. Its SelectedRows are then passed in as the grid's
            // selection-changed event would pass them.
            var grid = new MtGrid { DataSource = new BindingList<WorkspaceListDto> { row } };
            grid.Rows[0].IsSelected = true;
            list.OnListSelectionChanged(grid.SelectedRows);
            // Delete asks for confirmation. AnswerYes makes the fixture answer Yes instead of the
            // default No set in the constructor.
            _f.AnswerYes = true;
            // The returned count is the number removed, here 1. The checks that follow prove both
            // the activity and its limit rows are gone.
            Assert.Equal(1, list.DeleteSelectedRecords());
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.e_activity WHERE id = {id}"));
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.act_attendance_limit WHERE act_id = {id}"));
        }

        [Fact]
        public void ActivityList_CopyWithPostingsCopiesTheActivitysOwnPostingsAndTheAttendees()
        {
            var activity = Activity(Unique("Chess Evening"));
            // The shipped Activity Fee posting type, found by name in the collection fetched with
            // argument 0.
            var fee = _f.DataSvc.GetCollection<PostingTypeListDto>(0).Single(t => t.PostingTypeName == "Activity Fee");
            // An active auto-post of 8 on status 1, so the attendance Attend saves with status 1
            // next gets an automatic posting of 8.
            Assert.True(_f.DataSvc.Update(new ActivityAttendanceAutoPostDto { ActivityId = activity.ActivityId, StatusId = 1, PostingTypeId = fee.PostingTypeId, Amount = 8m, IsActive = true }).IsOk);
            Attend(activity, Member("Ray", Unique("Knight")));
            // Income & Expense > Add > an Activity Fee of 25 of no attendee > Save.
            WhileOpen<ActivityRecordView>(view =>
            {
                // Opening the Income & Expense tab creates its parent list and child editor.
                // AddRecord on the parent puts the child into edit mode for a new posting.
                var tab = (Control)OpenTab(view, TabSectionEnum.ActivityPostings);
                Find<IListMaintParentUserControl>(tab).GetSourceViewModel().AddRecord();
                var posting = (ActivityAttendancePostingsChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel();
                // The type is picked from the editor's own list by id, since SelectedPostingType
                // must be one of its entries.
                posting.SelectedPostingType = posting.PostingTypeList.Single(t => t.PostingTypeId == fee.PostingTypeId);
                posting.RecordToEdit.AmountEdit = 25m;
                posting.RecordToEdit.Comments = "Hall hire for the evening";
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.EditActivity, EditData(activity), null));

            // A fresh list view model is built after the record window closes, so it loads the
            // postings saved there.
            var list = (WorkspaceListViewModel)MefService.GetExportedValue<IWorkspaceListViewModel>(ExportKeys.ActivityList);
            _f.Init(list, new MtGrid());
            // The activity is copied twice with Copy Postings on: once with attendance copied and
            // once without.
            foreach (var copyAttendance in new[] { true, false })
            {
                // Activities > Copy > a new name, Copy Attendance YES or NO, Copy Postings YES > OK.
                var name = Unique("Chess Evening (spring)");
                list.SelectedRecord = new WorkspaceListDto { RecordId = activity.ActivityId, SearchName = activity.ActivityName };
                WhileOpen<CopyActivityView>(view =>
                {
                    Find<MtTextBoxControl>(view).Text = name;
                    ((MtToggle)view.Controls.Find("tgCopyAttendance", true).Single()).Value = copyAttendance;
                    ((MtToggle)view.Controls.Find("tgCopyPostings", true).Single()).Value = true;
                    Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                }, list.CopySelectedRecord);
                var copyId = int.Parse(_f.Sql($"SELECT id FROM {Db}.e_activity WHERE act_name = '{name}'"));
                // Without copied attendance the collection is empty, and DefaultIfEmpty yields 0.
                // With it, Single returns the one copied attendance's id.
                var attendanceId = _f.DataSvc.GetCollection<ActivityAttendanceDto>(copyId).Select(a => a.AttendanceId).DefaultIfEmpty(0).Single();
                var postings = _f.DataSvc.GetCollection<ActivityPostingDto>(copyId, null);
                // Order and signs are both checked. First comes the 8 auto-post, read back as -8
                // and tied to the copied attendance, or to 0 when attendance was not copied, so
                // the posting itself is still copied. Then comes the activity's own 25, read back
                // as -25 with no attendance and its comment.
                Assert.Equal(new[] { (-8m, attendanceId, (string)null), (-25m, 0, "Hall hire for the evening") }, postings.Select(p => (p.Amount, p.AttendanceId, p.Comments)));
                // The copy's front-desk debit balance sums both postings: -8 + -25 = -33.
                Assert.Equal(-33m, _f.Init(new FrontDeskActivitySummaryViewModel(_f.SvcPkg, copyId)).SummaryDto.DebitBalance);
            }
        }

        [Fact]
        public void ActivityList_TakesASavedNewOrChangedActivityAtOnce()
        {
            var name = Unique("Lantern Walk");
            // The Standard edition's record window.
            ApplicationService.ApplicationType = ApplicationTypeEnum.Standard;
            // Clears the registrations of the shared listener before the form built below
            // registers it again. The Add and Edit messages sent later then reach this form's
            // grid.
            Messenger.Default.Unregister(MefService.GetExportedValue<IMessageListenerService>(ExportKeys.ActivityList));
            // Using disposes the list form at the end, even when an assertion fails inside.
            using (var list = MefService.GetExportedValue<Form>(ExportKeys.ActivityList))
            {
                list.Show();
                var grid = Find<MtGrid>(list);
                var totals = list.Controls.Find("lblGridTotals", true).Single();
                // The totals label is filled once the grid has loaded. Waiting for it gives a
                // stable row count to compare against after the add.
                ClientFixture.WaitFor(() => totals.Text.StartsWith("Total Records"));
                var count = grid.Rows.Count;

                // Add > a name > Save > Close, as the tab's Add sends it.
                WhileOpen<ActivityRecordStdView>(record =>
                {
                    Find<MtTextBoxControl>(record).Text = name;
                    Find<SaveCloseUserControl>(record).btnSave.PerformClick();
                }, () => Messenger.Default.Send(new ActionAddRecordMessage(), MessageToken.MainToken));
                // Sql returns null if the save stored nothing, and int.Parse then throws, so a
                // failed save stops the test here.
                var id = int.Parse(_f.Sql($"SELECT id FROM {Db}.e_activity WHERE act_name = '{name}'"));
                // The saved record must show in the grid at once and be selected. For example, 40
                // rows before gives "Total Records: 41   Selected: 1".
                Assert.Equal($"Total Records: {count + 1}   Selected: 1", totals.Text);

                // Edit > another name and a capacity of 12 > Save > Close.
                SelectRow(grid, id);
                // Edit acts on the row SelectRow selected just above, so the record window opens
                // on this activity.
                WhileOpen<ActivityRecordStdView>(record =>
                {
                    Find<MtTextBoxControl>(record).Text = name + " North";
                    Find<MtSpinControl>(record).Value = 12;
                    Find<SaveCloseUserControl>(record).btnSave.PerformClick();
                }, () => Messenger.Default.Send(new ActionEditRecordMessage(), MessageToken.MainToken));
                // The row is looked up again by id after the refresh. Its index then picks the
                // inner grid row, whose cells give the text as displayed.
                var shown = grid.InnerGrid.Rows[SelectRow(grid, id).Index];
                // The first three formatted cells must show the new name, the type and the
                // capacity 12, so the edit reached the list without a reload.
                Assert.Equal(new[] { name + " North", "General", "12" }, shown.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.FormattedValue?.ToString()));
            }
        }

        [Fact]
        public void ActivityList_ADoubleClickOnARowOpensTheActivityAsEditDoes()
        {
            var activity = Activity(Unique("Lantern Walk"));
            // The tab's Edit button.
            var edit = new RadButtonElement();
            // Constructing the settings object is what wires the Edit button. Only the button is
            // used afterwards, and GC.KeepAlive at the end keeps it reachable for the whole test.
            new ButtonActivityEditSettings(MefService.GetExportedValue<ISecurityService>(), edit);
            Messenger.Default.Unregister(MefService.GetExportedValue<IMessageListenerService>(ExportKeys.ActivityList));
            // The record windows opened, each closed as its user would: the ribbon of a main window
            // another test built takes the double-click as well.
            var opened = new List<string>();
            // Runs on each idle pass of the modal loop and closes any visible Professional record
            // window after noting the name it shows. It stays hooked after a hit, so each of
            // several windows opened in turn is recorded and closed.
            void OnIdle(object sender, EventArgs e)
            {
                var view = Application.OpenForms.OfType<ActivityRecordView>().FirstOrDefault(f => f.Visible);
                if (view == null) return;
                opened.Add(Find<MtTextBoxControl>(view).Text);
                view.Close();
            }
            using (var list = MefService.GetExportedValue<Form>(ExportKeys.ActivityList))
            {
                list.Show();
                var grid = Find<MtGrid>(list);
                // SelectRow waits for the activity's row, selects it alone and gives its index for
                // the double-click below.
                var row = SelectRow(grid, activity.ActivityId);

                Application.Idle += OnIdle;
                // OnCellDoubleClick is protected on DataGridView. Invoking it by reflection raises
                // CellDoubleClick for column 0 of the row as a real double-click would. The
                // finally unhooks the idle handler even if the invoke throws.
                try { typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.InnerGrid, new object[] { new DataGridViewCellEventArgs(0, row.Index) }); }
                finally { Application.Idle -= OnIdle; }
            }
            // At least one window must have opened, and every window opened must show this
            // activity's name.
            Assert.NotEmpty(opened);
            Assert.All(opened, name => Assert.Equal(activity.ActivityName, name));
            // Keeps the Edit button alive until every window opened by the double-click has been
            // handled.
            GC.KeepAlive(edit);
        }

        [Fact]
        public void Attendance_TheDateBoxesShowAndTakeAShortDate()
        {
            var activity = Activity(Unique("Lantern Walk"));
            var ann = Member("Ann", Unique("Walker"));
            Attend(activity, Member("Bob", Unique("Walker")));
            WhileOpen<ActivityRecordView>(view =>
            {
                // Attendance > Add > the attendee, 06152027 typed into Start Date > Save.
                var tab = (Control)OpenTab(view, TabSectionEnum.ActivityAttendance);
                // The parent view model of the tab's grid, kept for the bulk edit that follows.
                var list = (ActivityAttendanceParentViewModel)Find<IListMaintParentUserControl>(tab).GetSourceViewModel();
                list.AddRecord();
                ((ActivityAttendanceChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel())
                    .SetMember(new AttendeeQuickSearchResultDto { RecordId = ann.MemberId, Source = "Member", FullName = "attendee" });
                // The tab has more than one date box, so the start date is found by its control
                // name.
                var start = FindAll<MtDateBox>(tab).Single(b => b.Name == "dtStartDate");
                // Only the digits are typed, and the box must insert the separators itself, giving
                // 06/15/2027.
                ClientFixture.TypeDate(start, "06152027");
                Assert.Equal("06/15/2027", start.Text);
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                // DATE_FORMAT reads back only the date part, so the time of day does not matter
                // here.
                Assert.Equal("2027-06-15", _f.Sql($"SELECT DATE_FORMAT(attend_start_date, '%Y-%m-%d') FROM {Db}.act_attendance WHERE attend_member_id = {ann.MemberId}"));

                // Both attendees > Multi-Record Update > Start Date 07012027 > OK.
                Find<MtGrid>(tab).SelectAll();
                // BulkEditSelectedRecords opens the quick-edit dialog for every selected row: Bob
                // from Attend and Ann just added.
                WhileOpen<ActivityAttendanceQuickEditView>(quick =>
                {
                    ((MtToggle)quick.Controls.Find("tgStartDate", true).Single()).Value = true;
                    // The dialog's first date box is the start date whose toggle was just switched
                    // on. Without the toggle, the date would not be applied.
                    var date = Find<MtDateBox>(quick);
                    ClientFixture.TypeDate(date, "07012027");
                    Assert.Equal("07/01/2027", date.Text);
                    Find<SaveCloseUserControl>(quick).btnSave.PerformClick();
                }, list.BulkEditSelectedRecords);
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.EditActivity, EditData(activity), null));
            // GROUP_CONCAT joins both attendees' start dates, and both must now read 2027-07-01.
            Assert.Equal("2027-07-01,2027-07-01", _f.Sql($"SELECT GROUP_CONCAT(DATE_FORMAT(attend_start_date, '%Y-%m-%d')) FROM {Db}.act_attendance WHERE attend_act_id = {activity.ActivityId}"));
        }

        [Fact]
        public void Attendees_TheTabsButtonOpensTheSelectedActivitysCurrentAttendance()
        {
            var activity = Activity(Unique("Hall"));
            // The Professional edition's Attendees button on the Activities tab.
            var button = new RadButtonElement();
            // Constructing the settings object wires the button to the security service. Only the
            // button is used afterwards.
            new ButtonActivityCurrentAttendanceSettings(MefService.GetExportedValue<ISecurityService>(), button);
            // The tab's listener is one shared service, registered again by each list form.
            Messenger.Default.Unregister(MefService.GetExportedValue<IMessageListenerService>(ExportKeys.ActivityList));
            using (var list = MefService.GetExportedValue<Form>(ExportKeys.ActivityList))
            {
                list.Show();
                var grid = Find<MtGrid>(list);
                SelectRow(grid, activity.ActivityId);

                // Once a row is selected the button must be enabled. Its click must open the
                // front-desk summary naming this activity in its activity box.
                Assert.True(button.Enabled);
                WhileOpen<FrontDeskActivitySummaryView>(view => Assert.Equal(activity.ActivityName, view.Controls.Find("tbActivity", true).Single().Text), button.PerformClick);
            }
        }

        [Fact]
        public void SendEmailAndBuildEmailList_AddressTheSelectedActivitysAttendees()
        {
            var activity = Activity(Unique("Choir"));
            var ann = Member("Ann", Unique("Singer"));
            var bob = Member("Bob", Unique("Singer"));
            _f.Sql($"UPDATE {Db}.members SET email = CONCAT(LOWER(fname), '@example.org') WHERE id IN ({ann.MemberId}, {bob.MemberId})");
            var cleo = new PersonDto { MemberId = bob.MemberId, FirstName = "Cleo", LastName = bob.LastName, Email = "cleo@example.org" };
            // Cleo is a person under Bob's membership with her own address. Update fills her
            // PersonId, which the attendance below uses.
            Assert.True(_f.DataSvc.Update(cleo).IsOk);
            // Ann came twice, and Bob's daughter Cleo; Bob himself did not.
            foreach (var (member, person) in new[] { (ann.MemberId, 0), (ann.MemberId, 0), (bob.MemberId, cleo.PersonId) })
                Assert.True(_f.DataSvc.Update(new ActivityAttendanceDto { AttendanceActivityId = activity.ActivityId, AttendanceMemberId = member, AttendancePersonId = person, AttendanceStartDate = DateTime.Now, UpdatedDate = DateTime.Now }).IsOk);

            // Filled from inside the email window, because the recipient list lives in a private
            // field of that window.
            List<EmailRecipientDto> recipients = null;
            Messenger.Default.Unregister(MefService.GetExportedValue<IMessageListenerService>(ExportKeys.ActivityList));
            using (var list = MefService.GetExportedValue<Form>(ExportKeys.ActivityList))
            {
                list.Show();
                var grid = Find<MtGrid>(list);
                // Both email actions act on the list's selected activity.
                SelectRow(grid, activity.ActivityId);

                // As the tab's Send Email and Build Email List buttons send them.
                WhileOpen<EmailView>(email =>
                    recipients = ((IEmailContainer)email.GetType().GetField("_emailContainer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(email)).RecipientList,
                    () => Messenger.Default.Send(new ActionEmailSendMessage(), MessageToken.MainToken));
                // The build dialog is set to a comma delimiter and clipboard output, then saved,
                // so the list lands on the clipboard.
                WhileOpen<BuildEmailListView>(build =>
                {
                    // Select finds each entry by a property of its item type, since the combo
                    // boxes hold DTOs rather than text.
                    Select<EmailListDelimiterDto>(build.Controls.Find("ddDelimiter", true).OfType<MtComboBox>().Single(), d => d.Delimiter == ",");
                    Select<EmailListOutputDto>(build.Controls.Find("ddOutput", true).OfType<MtComboBox>().Single(), o => o.IsClipboard);
                    Find<SaveCloseUserControl>(build).btnSave.PerformClick();
                }, () => Messenger.Default.Send(new ActionEmailBuildListMessage(), MessageToken.MainToken));
            }

            // Ann appears once despite two attendances, and Cleo is addressed by her own email.
            // Bob is not addressed, since he has no attendance of his own.
            Assert.Equal(new[] { "ann@example.org", "cleo@example.org" }, recipients.Select(r => r.ToAddress));
            // Cleo's recipient carries Bob's member id, the membership her person record belongs
            // to.
            Assert.Equal(new[] { ann.MemberId, bob.MemberId }, recipients.Select(r => r.RecordId));
            // Each address is followed by the delimiter, so the text ends with a trailing comma.
            Assert.Equal("ann@example.org,cleo@example.org,", Clipboard.GetText());
        }

        [Fact]
        public void ActivityRecord_EveryTabLoads_AndTheLimitsAndAutoPostsSave()
        {
            var activity = Activity(Unique("Swim"));
            var fee = PostingType(Unique("Swim fee"));
            WhileOpen<ActivityRecordView>(view =>
            {
                // Each section is opened in turn, as clicking its tab would open it.
                foreach (var section in new[] { TabSectionEnum.ActivityAttendance, TabSectionEnum.ActivityPostings, TabSectionEnum.ActivityAdvancedSettings })
                {
                    // A null tab means the section failed to build. The shown messages go into the
                    // failure text to explain why.
                    Assert.True(OpenTab(view, section) != null, section + ": " + string.Join("\n", _f.Shown));
                    // The window title follows the active tab, and for the postings section it
                    // must read "Activity - Income & Expense".
                    if (section == TabSectionEnum.ActivityPostings)
                        Assert.Equal("Activity - Income & Expense", view.Text);
                }

                // Built directly over the record window's data container, fetched by reflection,
                // so it works on the same activity the window loaded.
                var limits = _f.Init(new SubGridAttendanceLimitViewModel(_f.SvcPkg, Data(view)));
                // AddRecord opens the limit dialog. Its choices, Registered and 2, are staged
                // until SaveChanges writes them.
                WhileOpen<ActivityAttendanceLimitMaintView>(maint =>
                {
                    Select<AttendanceStatusListDto>(Find<MtComboBox>(maint), p => p.AttendanceStatusName == "Registered");
                    Find<MtSpinControl>(maint).Value = 2;
                    Find<SaveCloseUserControl>(maint).btnSave.PerformClick();
                }, limits.AddRecord);
                Assert.True(limits.SaveChanges(), string.Join("\n", _f.Shown));

                var autoPosts = _f.Init(new SubGridAttendanceAutoPostViewModel(_f.SvcPkg, Data(view)));
                WhileOpen<ActivityAttendanceAutoPostMaintView>(maint =>
                {
                    // FindAll walks controls depth-first, so the order here is the dialog's layout
                    // order: status, posting type, then a third list set to its first entry.
                    var lists = FindAll<MtComboBox>(maint);
                    Select<AttendanceStatusListDto>(lists[0], p => p.AttendanceStatusName == "Registered");
                    Select<PostingTypeListDto>(lists[1], p => p.PostingTypeId == fee.PostingTypeId);
                    lists[2].SelectedIndex = 0;
                    Find<SaveCloseUserControl>(maint).btnSave.PerformClick();
                }, autoPosts.AddRecord);
                Assert.True(autoPosts.SaveChanges(), string.Join("\n", _f.Shown));
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.EditActivity, EditData(activity), null));

            // Both rows are read back after the window closes, proving the saves reached the
            // database.
            var limit = _f.DataSvc.GetCollection<ActivityStatusAttendanceLimitDto>(activity.ActivityId).Single();
            Assert.Equal((2, "Registered"), (limit.AttendanceLimit, limit.StatusName));
            var autoPost = _f.DataSvc.GetCollection<ActivityAttendanceAutoPostDto>(activity.ActivityId).Single();
            // No amount was entered in the dialog, so the expected 15 is the DefaultAmount the
            // PostingType helper gives the new type.
            Assert.Equal((fee.PostingTypeId, 15m, true), (autoPost.PostingTypeId, autoPost.Amount, autoPost.IsActive));
        }

        [Fact]
        public void ActivityRecord_TheSummaryBalanceIsIncomeLessExpenses()
        {
            // Two attendees each take the shipped Activity Fee (a debit) by an automatic posting.
            var activity = Activity(Unique("Hike"));
            var fee = _f.DataSvc.GetCollection<PostingTypeListDto>(0).Single(t => t.PostingTypeName == "Activity Fee");
            // The first status in the list, used for both the auto-post and the attendances so the
            // fee applies to each.
            var status = _f.DataSvc.GetCollection<AttendanceStatusListDto>().First();
            // An active auto-post of 12 on that status, so each attendance saved with it gets a
            // posting of 12.
            Assert.True(_f.DataSvc.Update(new ActivityAttendanceAutoPostDto { ActivityId = activity.ActivityId, StatusId = status.AttendanceStatusId, PostingTypeId = fee.PostingTypeId, Amount = 12m, IsActive = true }).IsOk);
            var ivy = Member("Ivy", Unique("Oak"));
            // Each attendance saved through the data service must trigger the auto-post on its
            // own.
            foreach (var member in new[] { ivy, Member("Jon", Unique("Oak")) })
                Assert.True(_f.DataSvc.Update(new ActivityAttendanceDto { AttendanceActivityId = activity.ActivityId, AttendanceMemberId = member.MemberId, AttendanceStatusId = status.AttendanceStatusId, AttendanceStartDate = DateTime.Now, UpdatedDate = DateTime.Now }).IsOk);

            // The fees are posted signed as debits (debits negative by default), so the front desk's
            // summary and the member's own attendance count them against the balance.
            var summary = _f.Init(new FrontDeskActivitySummaryViewModel(_f.SvcPkg, activity.ActivityId)).SummaryDto;
            // Two fees of 12 give no credit, a debit of -24 and a total of -24.
            Assert.Equal((0m, -24m, -24m), (summary.CreditBalance, summary.DebitBalance, summary.Total));
            // Each attendee's own attendance carries just its fee, so Ivy's balance is -12.
            Assert.Equal(-12m, _f.DataSvc.GetCollection<MemberAttendanceDto>(_f.DataSvc.CurrentUserId, ivy.MemberId).Single().PostingBalance);

            // SourceVm is non-public on the General tab control, so reflection reads its view
            // model's Totals. They must agree with the front-desk summary.
            WhileOpen<ActivityRecordView>(view =>
            {
                var totals = ((ActivityGeneralViewModel)typeof(ActivityTabGeneralStdUserControl).GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(Find<ActivityTabGeneralStdUserControl>(view))).Totals;
                Assert.Equal((0m, -24m, -24m), (totals.IncomeTotal, totals.ExpenseTotal, totals.Balance));
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.EditActivity, EditData(activity), null));
        }

        [Fact]
        public void Attendance_ALimitOnAStatusCapsItsAttendees_AndAutoPostsPostWhenRecorded()
        {
            var activity = Activity(Unique("Karate"));
            var fee = PostingType(Unique("Karate fee"));
            // Both the limit of 2 and the auto-post of 15 apply to the Registered status only.
            var status = _f.DataSvc.GetCollection<AttendanceStatusListDto>().First(s => s.AttendanceStatusName == "Registered");
            Assert.True(_f.DataSvc.Update(new ActivityStatusAttendanceLimitDto { ActivityId = activity.ActivityId, StatusId = status.AttendanceStatusId, AttendanceLimit = 2 }).IsOk);
            Assert.True(_f.DataSvc.Update(new ActivityAttendanceAutoPostDto { ActivityId = activity.ActivityId, StatusId = status.AttendanceStatusId, PostingTypeId = fee.PostingTypeId, Amount = 15m, IsActive = true }).IsOk);
            var ann = Member("Ann", Unique("Ito"));
            var ben = Member("Ben", Unique("Ito"));
            var cid = Member("Cid", Unique("Ito"));
            // Pip is a person under Ben's membership, allowed to check in, so she can attend under
            // Ben's member id.
            var pip = new PersonDto { MemberId = ben.MemberId, FirstName = "Pip", LastName = ben.LastName, IsCheckinAllowed = true };
            Assert.True(_f.DataSvc.Update(pip).IsOk);

            // The attendee search of the attendance editor finds a member by last name.
            var search = _f.Init(new QuickSearchAttendeeViewModel<AttendeeQuickSearchResultDto>(_f.SvcPkg, QuickSelectTypeEnum.SingleAttendee));
            // A unique last name means exactly one result is expected.
            search.LastName = ann.LastName;
            search.Search();
            Assert.Equal(ann.MemberId, search.RecordList.Single().RecordId);

            WhileOpen<ActivityRecordView>(view =>
            {
                var tab = (Control)OpenTab(view, TabSectionEnum.ActivityAttendance);
                var list = Find<IListMaintParentUserControl>(tab).GetSourceViewModel();
                var editor = (ActivityAttendanceChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel();
                // Adds, picks the attendee, sets Registered and saves, as the tab's editor would.
                // Source and RecordId decide between a member and a person, and a person also
                // passes the owning member's id. FullName is only display text.
                void Record(string source, int recordId, int parentMemberId = 0)
                {
                    list.AddRecord();
                    editor.SetMember(new AttendeeQuickSearchResultDto { RecordId = recordId, ParentMemberId = parentMemberId, Source = source, FullName = "attendee" });
                    editor.SelectedStatus = editor.StatusList.Single(s => s.AttendanceStatusId == status.AttendanceStatusId);
                    Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                }

                // Ann and Pip fill the limit of 2 exactly, so no message may be shown yet.
                Record("Member", ann.MemberId);
                Record("Person", pip.PersonId, ben.MemberId);
                Assert.Empty(_f.Shown);
                // A third distinct attendee under Registered is refused with the limit message.
                Record("Member", cid.MemberId);
                Assert.Contains("The attendance limit of 2 for the status \"Registered\" has been reached for this activity.", _f.Shown);
                // The refused attendee stays in the editor until the user cancels it.
                Assert.True(editor.IsEditMode);
                // Cancel clears the refused attendee so the next Record starts a fresh add.
                Find<SaveCloseUserControl>(view).btnCancel.PerformClick();
                // Another check-in of an attendee already counted takes no place.
                Record("Member", ann.MemberId);
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.EditActivity, EditData(activity), null));

            var attendance = _f.DataSvc.GetCollection<ActivityAttendanceDto>(activity.ActivityId);
            // Three rows despite the limit of 2: Ann's repeat is saved because she already counts
            // against Registered. Pip's row stores Ben as its member.
            Assert.Equal(new[] { ann.MemberId, ben.MemberId, ann.MemberId }, attendance.Select(a => a.AttendanceMemberId));
            Assert.Equal(pip.PersonId, attendance[1].AttendancePersonId);
            var postings = _f.DataSvc.GetCollection<ActivityPostingDto>(activity.ActivityId, null);
            // Every saved attendance got the auto-post of 15, including Ann's repeat. The type is
            // a credit, so the amounts are positive.
            Assert.Equal(new[] { 15m, 15m, 15m }, postings.Select(p => p.Amount));
            var totals = _f.DataSvc.Get<ActivityTotalsDto>(activity.ActivityId);
            // Three attendances give a member count of 3 and income of 3 × 15 = 45.
            Assert.Equal((3, 45m), (totals.MemberCount, totals.IncomeTotal));
        }

        [Fact]
        public void FrontDesk_ACapacityRefusesTheCheckInPastIt_UnlessOverbookingIsAllowed()
        {
            // A capacity of 1, with overbooking off unless set later.
            var activity = new ActivityDto { ActivityName = Unique("Sauna"), ActivityTypeId = 1, Capacity = 1, UpdatedDate = DateTime.Now };
            Assert.True(_f.DataSvc.Update(activity).IsOk);
            var last = Unique("Lund");
            Member("Fay", last);
            Member("Gil", last);
            var desk = FrontDesk(activity);
            desk.Criteria.LastName = last;
            Assert.True(desk.Search().IsOk);
            // Fay and Gil share the last name, so the search returns two results. The first is
            // checked in and fills the capacity.
            desk.SelectedResult = desk.SearchResults[0];
            Assert.True(desk.CheckIn(), string.Join("\n", _f.Shown));
            desk.SelectedResult = desk.SearchResults[1];
            // The second result is refused with the capacity message, and only one attendance is
            // stored.
            Assert.False(desk.CheckIn());
            Assert.Contains("The capacity of 1 has been reached for this activity.", _f.Shown);
            Assert.Single(_f.DataSvc.GetCollection<ActivityAttendanceDto>(activity.ActivityId));

            // With overbooking now saved on the activity, the same desk retries the second result,
            // which is still selected, and the check-in succeeds.
            activity.IsOverbookAllowed = true;
            Assert.True(_f.DataSvc.Update(activity).IsOk);
            Assert.True(desk.CheckIn(), string.Join("\n", _f.Shown));
            var totals = _f.DataSvc.Get<ActivityTotalsDto>(activity.ActivityId);
            // Two attendees against a capacity of 1 leave a remaining capacity of 0.
            Assert.Equal((2, 0), (totals.TotalCount, totals.RemainingCapacityCount));
        }

        [Fact]
        public void AttendeePostings_OpenFromTheMembersAttendance_AndAreSavedSignedAndCounted()
        {
            var activity = Activity(Unique("Dance"));
            var fee = _f.DataSvc.GetCollection<PostingTypeListDto>(0).Single(t => t.PostingTypeName == "Activity Fee");
            // A credit type that generates receipts, so the payment below gets a receipt number.
            var payment = PostingType(Unique("Dance pay"), true);
            var kim = Member("Kim", Unique("Lee"));
            // The returned attendance's AttendanceId is used to fetch its postings after the
            // window closes.
            var attendance = Attend(activity, kim);

            // Activities tab > the attendance > Edit > Postings...: an Activity Fee of 15 and a payment of 20.
            WhileOpenMember(kim, view =>
            {
                // EditRecord opens the one attendance Attend stored for Kim, so its editor can
                // manage that attendance's postings.
                var tab = (Control)OpenTab(view, TabSectionEnum.MbrAct);
                Find<IListMaintParentUserControl>(tab).GetSourceViewModel().EditRecord();
                var editor = (MemberActivityAttendanceChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel();
                WhileOpen<ActivityAttendancePostingsMaintView>(dialog =>
                {
                    var postings = (ActivityAttendancePostingsChildViewModel)Find<IListMaintChildUserControl>(dialog).GetSourceViewModel();
                    foreach (var (type, amount) in new[] { (fee, 15m), (payment, 20m) })
                    {
                        // Each posting is a fresh add in the postings dialog, saved before the
                        // next begins.
                        Find<IListMaintParentUserControl>(dialog).GetSourceViewModel().AddRecord();
                        postings.SelectedPostingType = postings.PostingTypeList.Single(t => t.PostingTypeId == type.PostingTypeId);
                        postings.RecordToEdit.AmountEdit = amount;
                        Find<SaveCloseUserControl>(dialog).btnSave.PerformClick();
                    }
                    // Cancel after both saves closes the dialog without discarding the postings
                    // already saved.
                    Find<SaveCloseUserControl>(dialog).btnCancel.PerformClick();
                }, editor.ManageAttendancePostings);
                // The shipped fee is stored as a debit and the payment as a credit, so the balance
                // is -15 + 20 = 5.
                Assert.Equal(5m, editor.PostingBalance);
                // Saving the member window commits the attendance with its postings.
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
            });

            // Stored signed as the other posting forms store them (debits negative by default).
            var saved = _f.DataSvc.GetCollection<ActivityPostingDto>(activity.ActivityId, attendance.AttendanceId);
            // Count is checked first, with the shown messages explaining a failed save.
            Assert.True(saved.Count == 2, string.Join("\n", _f.Shown));
            // The payment is the member's, with a receipt number, as its receipt prints them.
            Assert.Equal(new[] { (-15m, kim.MemberId, false), (20m, kim.MemberId, true) }, saved.Select(p => (p.Amount, p.MemberId, p.ReceiptNumber > 0)));
            // The member's attendance reports the same balance of 5.
            Assert.Equal(5m, _f.DataSvc.GetCollection<MemberAttendanceDto>(_f.DataSvc.CurrentUserId, kim.MemberId).Single().PostingBalance);
            var summary = _f.Init(new FrontDeskActivitySummaryViewModel(_f.SvcPkg, activity.ActivityId)).SummaryDto;
            // The summary splits the postings into 20 credit and -15 debit, for a total of 5.
            Assert.Equal((20m, -15m, 5m), (summary.CreditBalance, summary.DebitBalance, summary.Total));
        }

        [Fact]
        public void MemberAttendance_AddedWithTheActivityItShows_IsSavedBySave()
        {
            var activity = Activity(Unique("Pilates"));
            var pia = Member("Pia", Unique("Payer"));
            var first = Attend(activity, pia);

            // Activities tab > Add: the activity it shows chosen in the activity list, then Save.
            var chosen = 0;
            // Chosen is set inside the window and read after it closes.
            WhileOpenMember(pia, view =>
            {
                var tab = (Control)OpenTab(view, TabSectionEnum.MbrAct);
                Find<IListMaintParentUserControl>(tab).GetSourceViewModel().AddRecord();
                var editor = (MemberActivityAttendanceChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel();
                // The activity list must be enabled for a new attendance. The editor's preselected
                // activity is then chosen again through it, as a user's pick would be.
                var list = FindAll<MtComboBox>(tab).Single(c => c.Name == "ddActivity");
                Assert.True(list.Enabled);
                chosen = editor.SelectedActivity.ActivityId;
                Select<ActivityListDto>(list, a => a.ActivityId == chosen);
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
            });

            var saved = _f.DataSvc.GetCollection<MemberAttendanceDto>(_f.DataSvc.CurrentUserId, pia.MemberId);
            Assert.True(saved.Count == 2, string.Join("\n", _f.Shown));
            // Of the two rows for Pia, the one that is not Attend's must carry the chosen
            // activity.
            Assert.Equal(chosen, saved.Single(a => a.AttendanceId != first.AttendanceId).AttendanceActivityId);
        }

        [Fact]
        public void MemberAttendance_ANewRecordWithItsDatesSet_IsSavedWithThoseDates()
        {
            var activity = Activity(Unique("Rowing"));
            var rae = Member("Rae", Unique("Rower"));

            // Activities tab > Add, the new attendance given its check-in and check-out, then saved
            // with the date boxes untouched.
            WhileOpenMember(rae, view =>
            {
                var tab = (Control)OpenTab(view, TabSectionEnum.MbrAct);
                Find<IListMaintParentUserControl>(tab).GetSourceViewModel().AddRecord();
                var editor = (MemberActivityAttendanceChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel();
                // The whole record is replaced, so the editor saves these values and not what its
                // date boxes show.
                editor.RecordToEdit = new MemberAttendanceDto { AttendanceActivityId = activity.ActivityId, AttendanceStatusId = 1,
                    AttendanceStartDate = new DateTime(2027, 6, 15, 9, 30, 0), AttendanceEndDate = new DateTime(2027, 6, 15, 11, 0, 0) };
                // SaveChanges is called on the editor directly, with the shown messages explaining
                // any failure.
                Assert.True(editor.SaveChanges(), string.Join("\n", _f.Shown));
            });

            // Both times are read back to the minute, proving neither date was replaced on save.
            Assert.Equal("2027-06-15 09:30 2027-06-15 11:00", _f.Sql($"SELECT CONCAT(DATE_FORMAT(attend_start_date, '%Y-%m-%d %H:%i'), ' ', DATE_FORMAT(attend_end_date, '%Y-%m-%d %H:%i')) FROM {Db}.act_attendance WHERE attend_member_id = {rae.MemberId}"));
        }

        [Fact]
        public void AttendeePostings_PrintOnSavePrintsThePaymentsReceipt_AndATypeWithoutReceiptsSaysSo()
        {
            var activity = Activity(Unique("Yoga"));
            var fee = _f.DataSvc.GetCollection<PostingTypeListDto>(0).Single(t => t.PostingTypeName == "Activity Fee");
            var payment = PostingType(Unique("Yoga pay"), true);
            var kim = Member("Kim", Unique("Ray"));
            var attendance = Attend(activity, kim);
            // The output file lives under the fixture's root folder, so it can be read back after
            // the print.
            var file = Path.Combine(_f.Db.RootDirectory, "attendee-receipt.pdf");
            // Printer Setup: a file, told to the report factory that prints the receipts.
            MefService.GetExportedValue<IReportFactory>();
            // The factory is resolved just before, with its result dropped, so it exists to
            // receive this message. The settings send output to the file instead of a printer.
            Messenger.Default.Send(new PrinterSettingsChangedMessage(new PrinterSettings { PrintToFile = true, PrintFileName = file }));

            // The attendance > Postings...: a fee and a payment of 20, each with "Print on Save", then the member saved.
            WhileOpenMember(kim, view =>
            {
                var tab = (Control)OpenTab(view, TabSectionEnum.MbrAct);
                Find<IListMaintParentUserControl>(tab).GetSourceViewModel().EditRecord();
                var editor = (MemberActivityAttendanceChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel();
                WhileOpen<ActivityAttendancePostingsMaintView>(dialog =>
                {
                    var postings = (ActivityAttendancePostingsChildViewModel)Find<IListMaintChildUserControl>(dialog).GetSourceViewModel();
                    foreach (var type in new[] { fee, payment })
                    {
                        Find<IListMaintParentUserControl>(dialog).GetSourceViewModel().AddRecord();
                        postings.SelectedPostingType = postings.PostingTypeList.Single(t => t.PostingTypeId == type.PostingTypeId);
                        // Both postings choose the entry with code P, shown by the comments above
                        // as Print on Save.
                        postings.SelectedPrintReceiptType = postings.PrintReceiptList.Single(p => p.DataValue == "P");
                        postings.RecordToEdit.AmountEdit = 20m;
                        Find<SaveCloseUserControl>(dialog).btnSave.PerformClick();
                    }
                    Find<SaveCloseUserControl>(dialog).btnCancel.PerformClick();
                }, editor.ManageAttendancePostings);
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
            });
            // Sends null settings so later tests do not print to this file.
            Messenger.Default.Send(new PrinterSettingsChangedMessage(null));

            var saved = _f.DataSvc.GetCollection<ActivityPostingDto>(activity.ActivityId, attendance.AttendanceId);
            // Both postings come back with code N, whatever was chosen.
            Assert.Equal(new[] { "N", "N" }, saved.Select(p => p.PrintReceiptCode));
            // The only message is the fee type's refusal. The payment printed without a message.
            Assert.Equal(new[] { "The Posting Type on this record does not allow receipts." }, _f.Shown);
            // The file is decoded as ISO-8859-1 so single-byte text in it can be searched as
            // strings.
            var printed = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(file));
            // The printed receipt must carry the payment's stored receipt number and the member's
            // name in "last, first" order.
            Assert.Contains($"Receipt No. {saved.Single(p => p.PostingTypeId == payment.PostingTypeId).ReceiptNumber}", printed);
            Assert.Contains($"Received from: {kim.LastName}, Kim", printed);
        }

        [Fact]
        public void ActivityPostings_SelectingAPaymentLeavesTheRecordUnchanged()
        {
            var activity = Activity(Unique("Tai chi"));
            var fee = _f.DataSvc.GetCollection<PostingTypeListDto>(0).Single(t => t.PostingTypeName == "Activity Fee");
            // A receipt-generating type for the payment. Both postings below are stored with empty
            // texts, code N and payment method 1, so the loaded record matches what the editor
            // itself saves.
            var payment = PostingType(Unique("Tai chi pay"), true);
            // A fee, and a payment with its receipt number and no receipt book, their texts as the tab's editor saves them.
            foreach (var (type, amount, receipt) in new[] { (fee.PostingTypeId, -15m, (int?)null), (payment.PostingTypeId, 20m, 1) })
                Assert.True(_f.DataSvc.Update(new ActivityPostingDto { ActivityId = activity.ActivityId, PostingTypeId = type, Amount = amount, ReceiptNumber = receipt, CheckNumber = "", Comments = "", PrivateComments = "",
                    PaymentMethodId = 1, PrintReceiptCode = "N", DatePosted = DateTime.Now, DateRecognized = DateTime.Now, UpdatedDate = DateTime.Now }).IsOk);

            // The record's Income tab: clicking the payment's row only shows it.
            WhileOpen<ActivityRecordView>(view =>
            {
                var tab = (Control)OpenTab(view, TabSectionEnum.ActivityPostings);
                // Making the row current is what a click on it does. The row is found by its
                // receipt number, 1.
                Find<MtGrid>(tab).Rows.Single(r => ((ActivityPostingDto)r.DataBoundItem).ReceiptNumber == 1).IsCurrent = true;
                var shown = ((ActivityAttendancePostingsChildViewModel)Find<IListMaintChildUserControl>(tab).GetSourceViewModel()).RecordToEdit;
                // The editor shows the payment's 20 and must not mark the record as changed.
                Assert.Equal((20m, false), (shown.Amount, shown.IsDirty));
                // The cancel button's text stays Close.
                Assert.Equal("Close", Find<SaveCloseUserControl>(view).btnCancel.Text);
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.EditActivity, EditData(activity), null));
        }

        [Fact]
        public void FrontDesk_FindsAMemberByLastNameAndId_ChecksThemInAndOut_AndSummarizes()
        {
            var activity = Activity(Unique("Gym"));
            var last = Unique("Okafor");
            // A unique display id, so the search by id later finds only Dee.
            var dee = Member("Dee", last, Unique("D"));
            var desk = FrontDesk(activity);

            desk.Criteria.LastName = last;
            Assert.True(desk.Search().IsOk);
            // With a single match, the search selects it without a click.
            Assert.Equal(dee.MemberId, desk.SelectedResult.MemberId);
            Assert.True(desk.CheckIn(), string.Join("\n", _f.Shown));
            // A check-in leaves the end date empty until check-out.
            Assert.Null(Assert.Single(desk.AttendanceList).AttendanceEndDate);

            // Clearing the search lets the id alone drive the next one.
            desk.ClearSearch();
            desk.Criteria.DisplayId = dee.DisplayId;
            Assert.True(desk.Search().IsOk);
            Assert.Equal(dee.MemberId, desk.SelectedResult.MemberId);
            Assert.True(desk.CheckOut());
            // Still one row, now with an end date, so check-out updated the open attendance rather
            // than adding one.
            Assert.NotNull(Assert.Single(desk.AttendanceList).AttendanceEndDate);

            var summary = _f.Init(new FrontDeskActivitySummaryViewModel(_f.SvcPkg, activity.ActivityId));
            // One member, one visit: both counts are 1.
            Assert.Equal((1L, 1L), (summary.SummaryDto.UniqueAttendanceCount, summary.SummaryDto.TotalAttendanceCount));
            var detail = _f.Init(new FrontDeskActivitySummaryDetailViewModel(_f.SvcPkg, activity.ActivityId));
            // Dee has checked out, so the check-in list is empty and the check-out list holds her
            // one row.
            Assert.Equal((0, 1), (detail.CheckInList.Count, detail.CheckOutList.Count));

            desk.ClearSearch();
            desk.Criteria.LastName = Unique("Nobody");
            // A search with no match still returns Ok, and says so through the shown message.
            Assert.True(desk.Search().IsOk);
            Assert.Contains("No matching records were found.", _f.Shown);
        }

        [Fact]
        public void FrontDesk_CheckInTakesTheFirstResultRowShownSelectedAfterASearch()
        {
            var activity = Activity(Unique("Dojo"));
            var last = Unique("Berg");
            Member("Ida", last);
            Member("Jon", last);
            // A host form so the control is created and shown before Initialize runs.
            using (var form = new Form())
            {
                var desk = new FrontDeskUserControl { Dock = DockStyle.Fill };
                form.Controls.Add(desk);
                form.Show();
                Assert.True(desk.Initialize().IsOk);
                desk.SourceVm.SelectedActivity = desk.SourceVm.ActivityList.Single(a => a.ActivityId == activity.ActivityId);
                desk.SourceVm.Criteria.LastName = last;
                ((Button)desk.Controls.Find("btnSearch", true).Single()).PerformClick();
                // After the search the first grid row must be both current and selected.
                var first = Find<MtGrid>(desk).Rows[0];
                Assert.True(first.IsCurrent && first.IsSelected);

                ((Button)desk.Controls.Find("btnCheckIn", true).Single()).PerformClick();
                var attendance = _f.DataSvc.GetCollection<ActivityAttendanceDto>(activity.ActivityId);
                // The single attendance belongs to that first row's member, so Check In used the
                // row shown selected.
                Assert.Equal(((FrontDeskSearchResultDto)first.DataBoundItem).MemberId, Assert.Single(attendance).AttendanceMemberId);
            }
        }

        [Fact]
        public void FrontDesk_UnattendedMode_ChecksInByIdAlone_AndLogsAnIdNotFound()
        {
            var activity = Activity(Unique("Pool"));
            var eve = Member("Eve", Unique("Marsh"), Unique("E"));
            var desk = FrontDesk(activity);
            // Logging of unknown ids is on, and smart mode lets one scan check in or check out as
            // needed.
            desk.UnattendedSettings.IsLogNotFound = true;
            desk.UnattendedSettings.OperatingModeId = (int)UnattendedOperatingMode.SmartMode;
            bool? active = null;
            // Tracks the active state the desk announces when unattended mode opens and closes.
            Messenger.Default.Register<UnattendedModeActiveStateChangedMessage>(this, m => active = m.IsActive);

            // As the Front Desk tab's buttons send them.
            Messenger.Default.Send(new ActionUnattendedModeOpenMessage());
            // The open message, sent without a token, must switch the desk to unattended mode and
            // announce it active.
            Assert.True(desk.IsUnattendedMode && active == true);
            // In smart mode, the same id scanned twice first checks Eve in and then checks her
            // out.
            Assert.True(desk.ProcessScan(eve.DisplayId), desk.ScanMessage);
            Assert.Contains("checked in", desk.ScanMessage);
            Assert.True(desk.ProcessScan(eve.DisplayId), desk.ScanMessage);
            Assert.Contains("checked out", desk.ScanMessage);
            var missing = Unique("NO-");
            // An unknown id fails, and its message names the id.
            Assert.False(desk.ProcessScan(missing));
            Assert.Equal($"ID {missing} was not found.", desk.ScanMessage);
            // Close is sent on the unattended-mode token, unlike the open message.
            Messenger.Default.Send(new ActionUnattendedModeCloseMessage(), MessageToken.UnattendedModeAction);
            // Unregisters before the check, so later messages cannot change active.
            Messenger.Default.Unregister(this);
            Assert.False(desk.IsUnattendedMode || active == true);

            var attendance = _f.DataSvc.GetCollection<ActivityAttendanceDto>(activity.ActivityId).Single();
            Assert.Equal(eve.MemberId, attendance.AttendanceMemberId);
            // The second scan closed the attendance, so its end date is set.
            Assert.NotNull(attendance.AttendanceEndDate);
            var log = _f.Init(new UnattendedNotFoundLogViewModel(_f.SvcPkg));
            // The unknown id must be logged against the activity the desk had selected.
            var entry = log.LogList.Single(l => l.SearchValue == missing);
            Assert.Equal(activity.ActivityName, entry.ActivityName);
        }

        #region Helpers

        /// <summary>
        /// Appends the first six hex digits of a new GUID, for example "Yoga" becoming
        /// "Yoga3f9a1c". This keeps names distinct on the shared database across tests and runs.
        /// </summary>
        private static string Unique(string text) => text + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>The member's attendance at the activity, saved.</summary>
        private ActivityAttendanceDto Attend(ActivityDto activity, MemberDto member)
        {
            // Status 1, starting now. Callers read the AttendanceId from this same object after
            // Update.
            var attendance = new ActivityAttendanceDto { AttendanceActivityId = activity.ActivityId, AttendanceMemberId = member.MemberId, AttendanceStatusId = 1, AttendanceStartDate = DateTime.Now, UpdatedDate = DateTime.Now };
            Assert.True(_f.DataSvc.Update(attendance).IsOk);
            return attendance;
        }

        /// <summary>Runs the check in the member's record window, opened as the member list opens it.</summary>
        private void WhileOpenMember(MemberDto member, Action<WorkspaceRecordViewBase> check)
        {
            // The member window opens on a one-row list, as the member list passes the record and
            // its list.
            var record = new WorkspaceListDto { RecordId = member.MemberId, SearchName = member.LastName };
            // The edit-member key depends on the reduced-screen-height setting, matching the
            // window the program would open.
            WhileOpen(check, () => ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight), new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));
        }

        private ActivityDto Activity(string name)
        {
            // Type 1 with no capacity set. Callers read the ActivityId from the returned object
            // after Update.
            var activity = new ActivityDto { ActivityName = name, ActivityTypeId = 1, UpdatedDate = DateTime.Now };
            Assert.True(_f.DataSvc.Update(activity).IsOk);
            return activity;
        }

        private MemberDto Member(string first, string last, string displayId = null)
        {
            // StatusId 1 and start date today. DisplayId stays null unless a test needs a
            // searchable id.
            var member = new MemberDto { FirstName = first, LastName = last, DisplayId = displayId, StatusId = 1, StartDate = DateTime.Today, UpdatedDate = DateTime.Now };
            Assert.True(_f.DataSvc.Update(member).IsOk);
            return member;
        }

        private PostingTypeListDto PostingType(string name, bool isGenerateReceipt = false)
        {
            // A credit type available to activities, with a default amount of 15. Receipts are
            // generated only when asked.
            var type = new PostingTypeListDto { PostingTypeName = name, DebitCreditType = "C", AvailabilityId = (int)PostingAvailabilityType.Activities, DefaultAmount = 15m, IsActive = true, IsGenerateReceipt = isGenerateReceipt, UpdatedDateTime = DateTime.Now };
            Assert.True(_f.DataSvc.Update(type).IsOk);
            return type;
        }

        private FrontDeskViewModel FrontDesk(ActivityDto activity)
        {
            // Built with the license helper from MEF. Single throws if the activity is missing
            // from the desk's list.
            var desk = _f.Init(new FrontDeskViewModel(_f.SvcPkg, MefService.GetExportedValue<ILicenseHelperService>()));
            desk.SelectedActivity = desk.ActivityList.Single(a => a.ActivityId == activity.ActivityId);
            return desk;
        }

        private static ViewDataEditDto<WorkspaceListDto> EditData(ActivityDto activity)
        {
            // A one-record list, as the activity list passes the record and its list to the edit
            // window.
            var record = new WorkspaceListDto { RecordId = activity.ActivityId, SearchName = activity.ActivityName };
            return new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record });
        }

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would.
        /// </summary>
        internal static void WhileOpen<TForm>(Action<TForm> check, Action open) where TForm : Form
        {
            // Forms already open are excluded, so a window under the one opened, such as a record
            // window below its dialog, is never taken.
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            // Unhooks on the first match so the check runs once. A failing check is caught, so the
            // window can still close and the opening call can return.
            void OnIdle(object sender, EventArgs e)
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                Application.Idle -= OnIdle;
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                // Closing the modal window ends its loop, so open() below returns.
                form.Close();
            }
            Application.Idle += OnIdle;
            // Open blocks until the modal window closes. The finally unhooks the handler even if
            // open throws or nothing opened.
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            // Rethrows the check's failure with its message, keeping the original as the inner
            // exception.
            if (failure != null) throw new Exception(failure.Message, failure);
            // If no matching window appeared, open returned without the check ever running.
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        /// <summary>
        /// The first match in the depth-first walk, or null when there is none.
        /// </summary>
        internal static T Find<T>(Control root) where T : class => FindAll<T>(root).FirstOrDefault();

        /// <summary>
        /// Pre-order walk: each control before its descendants, in each container's Controls order.
        /// Callers that index the result depend on this order.
        /// </summary>
        private static System.Collections.Generic.List<T> FindAll<T>(Control root) where T : class
        {
            var found = new System.Collections.Generic.List<T>();
            foreach (Control control in root.Controls)
            {
                if (control is T match) found.Add(match);
                found.AddRange(FindAll<T>(control));
            }
            return found;
        }

        /// <summary>
        /// WorkspaceData is non-public on the record window base, so reflection reads it and casts
        /// it to the activity container.
        /// </summary>
        private static ActivityDataContainer Data(WorkspaceRecordViewBase view) =>
            (ActivityDataContainer)typeof(WorkspaceRecordViewBase).GetProperty("WorkspaceData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);

        /// <summary>
        /// What the record window's tab button does once the window is in front.
        /// </summary>
        private static IMtWorkspaceRecordTabSection OpenTab(WorkspaceRecordViewBase view, TabSectionEnum section)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // GetControlToActivate is looked up on the window's runtime type and builds or returns
            // the section's tab.
            var tab = (IMtWorkspaceRecordTabSection)view.GetType().GetMethod("GetControlToActivate", flags).Invoke(view, new object[] { section });
            // SetActiveTab runs only when a tab was built. Null goes back to callers, who assert
            // on it.
            if (tab != null)
                typeof(WorkspaceRecordViewBase).GetMethod("SetActiveTab", flags).Invoke(view, new object[] { section, tab });
            return tab;
        }

        /// <summary>Waits for the activity's row in the list and makes it the one selected.</summary>
        private static GridViewRowInfo SelectRow(MtGrid grid, int activityId)
        {
            // Waits until the row appears, since the list may still be loading or refreshing.
            ClientFixture.WaitFor(() => grid.Rows.Any(r => ((WorkspaceListDto)r.DataBoundItem).RecordId == activityId));
            var row = grid.Rows.Single(r => ((WorkspaceListDto)r.DataBoundItem).RecordId == activityId);
            // The selection is cleared first, so only this activity's row ends up selected.
            grid.ClearSelection();
            row.IsSelected = true;
            return row;
        }

        /// <summary>
        /// Items are cast to T, so the combo must be bound to that DTO type. The index of the first
        /// match becomes the selection.
        /// </summary>
        private static void Select<T>(MtComboBox list, Func<T, bool> match) =>
            list.SelectedIndex = list.Items.Cast<T>().ToList().FindIndex(i => match(i));

        #endregion
    }
}
