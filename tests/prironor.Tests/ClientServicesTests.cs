/*
 * These tests open the client's record windows and list screens through MEF's IViewService, as the
 * program opens them, against the shared fixture's database. Each dialog is modal, so WhileOpen
 * catches it from Application.Idle, runs the test's checks on the open window and closes it, which
 * lets the opening call return. Inside a window, Find walks the control tree for list controls.
 * DataOf and OpenTab use reflection to reach the record data and the tab switch. Records are made
 * with the data service beforehand and checked afterwards with SQL or the data service.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Client.Groups.ViewModels;
using prironor.Client.Members.Services;
using prironor.Client.Reports.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The client's record windows and list screens through the services they take from MEF (the
    /// name helper, the list maintenance helper, the remote record service, the export service),
    /// opened as the program opens them, on the fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class ClientServicesTests
    {
        private readonly ClientFixture _f;

        public ClientServicesTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = false;
            // Each test logs in first, because every window below reads and saves through the
            // logged-in data service.
            _f.LogIn();
            // The member record reads these as Y or N, as a user sets them in Preferences.
            foreach (var key in new[] { Preference.MemberShowId, Preference.GenFieldsFirstNameColumn, Preference.AskForDuplicateWhenSaveCheck })
            {
                var pref = _f.DataSvc.GetPreference(key);
                pref.PreferenceValue = "N";
                // The result isn't checked here; a test that depends on these preferences would
                // fail later on the record it opens.
                _f.DataSvc.SetPreference(pref);
            }
        }

        /// <summary>
        /// The view service is resolved from MEF on every use, not kept in a field.
        /// </summary>
        private IViewService ViewSvc => MefService.GetExportedValue<IViewService>();

        [Fact]
        public void MemberRecord_OpensAsTheMembersEditButtonOpensIt()
        {
            var member = AddMember("John", "Smith");
            // The edit dialog takes the record and also a list holding it, as the members list
            // passes its rows.
            var record = new WorkspaceListDto { RecordId = member.MemberId, SearchName = "Smith, John" };

            MemberDataContainer data = null;
            var title = "";
            // OpenDialogWithParm blocks while the dialog is open, so the data and title are
            // captured inside the check, before WhileOpen closes the window.
            WhileOpen<WorkspaceRecordViewBase>(view => { data = (MemberDataContainer)DataOf(view); title = view.Text; },
                () => ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight),
                    new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));

            Assert.True(data != null, string.Join("\n", _f.Shown));
            Assert.Equal("Member - General Info", title);
            Assert.Equal(member.MemberId, data.GeneralData.MemberId);
            Assert.Equal("Smith", data.GeneralData.LastName);
        }

        [Fact]
        public void GroupMembershipTab_ListsTheMemberAndOpensTheirRecordInTheGroup()
        {
            var member = AddMember("Ann", "Jones");
            var group = new GroupDto { GroupName = "Choir" };
            // Update fills in GroupId, and the membership row and the record below use it.
            Assert.True(_f.DataSvc.Update(group).IsOk);
            Assert.True(_f.DataSvc.Update(new GroupMembershipDto { GroupId = group.GroupId, MemberId = member.MemberId, StartDate = DateTime.Today }).IsOk);
            var record = new WorkspaceListDto { RecordId = group.GroupId, SearchName = "Choir" };

            MemberDataContainer opened = null;
            WhileOpen<WorkspaceRecordViewBase>(groupView =>
            {
                var tab = OpenTab(groupView, TabSectionEnum.GroupMembership);
                // The list screen is found inside the tab, and its view model is the group's
                // membership list.
                var list = (GroupMembershipParentViewModel)Find<IListMaintParentUserControl>((Control)tab).GetSourceViewModel();
                Assert.Equal(new[] { member.MemberId }, list.RecordList.Select(m => m.MemberId));
                Assert.Equal(member.MemberId, list.SelectedRecord.MemberId);

                // The member window opens modally from inside the group window's check. The outer
                // handler has already unsubscribed, and the group window counts as open before
                // this call, so only the new member window matches.
                WhileOpen<WorkspaceRecordViewBase>(memberView => opened = (MemberDataContainer)DataOf(memberView), list.OpenSelectedMember);
            }, () => ViewSvc.OpenDialogWithParm(ExportKeys.EditGroup, new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));

            Assert.True(opened != null, string.Join("\n", _f.Shown));
            Assert.Equal("Jones", opened.GeneralData.LastName);
            // The member's own groups tab leaves this group's membership to the group window.
            Assert.NotNull(opened.ReferenceData);
            // The member window gets the group as its parent record under MemberGroupRel.
            Assert.Equal(group.GroupId, Assert.IsType<RecordInRecordDto>(opened.ReferenceData[ReferenceDataType.MemberGroupRel]).ParentRecordId);
        }

        [Fact]
        public void ToDoList_AddsAnEntryThroughItsListScreen()
        {
            // The random suffix makes the count of 1 below belong to this test's row, even with
            // older to-do entries in the table.
            var description = "Call the caterer " + Guid.NewGuid().ToString("N").Substring(0, 6);
            WhileOpen<ViewBase>(view =>
            {
                var list = Find<IListMaintParentUserControl>(view).GetSourceViewModel();
                var editor = Find<IListMaintChildUserControl>(view).GetSourceViewModel();
                // AddRecord puts the editor into edit mode on a new active record, which is then
                // filled in and saved through the Save button, as a user would save it.
                list.AddRecord();
                Assert.True(editor.IsEditMode);
                ((GeneralToDoDto)editor.GetActiveRecord()).Description = description;
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();

                // Leaving edit mode shows the save succeeded. If it didn't, the shown messages
                // explain why.
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
                Assert.Contains(((IListMaintParentViewModel<GeneralToDoDto>)list).RecordList, t => t.Description == description);
            }, () => ViewSvc.OpenDialog(ExportKeys.GeneralToDoList, null));

            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.todo WHERE description = '{description}'"));
        }

        [Fact]
        public void UserReportList_ExportsAReportThatImportsAsANewOne()
        {
            var folder = Path.Combine(_f.Db.RootDirectory, "exports");
            Directory.CreateDirectory(folder);
            var exportFolder = _f.DataSvc.GetPreference(Preference.DirectoriesLastExportDir);
            exportFolder.PreferenceValue = folder;
            // The export goes to the last export folder, so pointing that preference at the test
            // folder tells the test where the file will be.
            _f.DataSvc.SetPreference(exportFolder);
            var name = "Birthdays " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var report = new UserReportDto { ReportName = name, ReportTitle = "Birthdays", ReportTypeId = 1, WorkspaceTypeId = 104, IsActive = true, Orientation = "P", PaperKind = "LTR", FormatUnits = "in" };
            Assert.True(_f.DataSvc.Update(report).IsOk);
            // The column heading carries the report's unique name, so the SQL check after the
            // import finds only the copied column.
            Assert.True(_f.DataSvc.Update(new UserReportColumnDto { UdfReportId = report.ReportId, ColumnId = 1001, HeadingName = "Born " + name, ColumnOrder = 1 }).IsOk);

            WhileOpen<ViewBase>(view =>
            {
                var list = (UdfReportListParentViewModel)Find<IListMaintParentUserControl>(view).GetSourceViewModel();
                list.SelectedRecord = list.RecordList.Single(r => r.ReportName == name);
                list.ExportReport();
            }, () => ViewSvc.OpenDialog(ExportKeys.UserReportList, null));

            // The export file takes the report's name with the ".export" extension.
            var file = Path.Combine(folder, name + ".export");
            Assert.Contains($"The report \"{name}\" was exported to {file}.", _f.Shown);

            // Imported beside the original, the report takes a name of its own.
            var result = MefService.GetExportedValue<IExportService>().ImportUserReport(_f.DataSvc.GetCollection<UserReportDto>().ToList(), file);
            Assert.True(result.IsOk, result.Message);
            var imported = _f.DataSvc.GetCollection<UserReportDto>().Single(r => r.ReportName == "*" + name);
            Assert.Equal("Birthdays", imported.ReportTitle);
            // The column must be copied under the new report's id with its heading unchanged.
            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.rpt_user_report_column WHERE udf_report_id = {imported.ReportId} AND heading_name = 'Born {name}'"));
        }

        [Fact]
        public void AnErrorWhileAFormIsBusy_TakesTheBusyCoverOff()
        {
            var stillBusy = true;
            WhileOpen<ViewBase>(view =>
            {
                // The busy overlay adds a control named pnlBusy directly on the form, which the
                // next line confirms.
                view.SetBusyOverlay(true);
                Assert.NotEmpty(view.Controls.Find("pnlBusy", false));
                MefService.GetExportedValue<IExceptionService>().HandleErrorResult(new AppError("The job failed."));
                // This is read inside the check because the window is closed and gone afterwards.
                // The form still counts as busy if either the panel or the wait cursor remains.
                stillBusy = view.Controls.Find("pnlBusy", false).Any() || view.UseWaitCursor;
                // A form left busy asks before it closes; this one is closed as the job would.
                view.SetBusyOverlay(false);
            }, () => ViewSvc.OpenDialog(ExportKeys.GeneralToDoList, null));

            Assert.Contains("The job failed.", _f.Shown);
            Assert.False(stillBusy);
        }

        #region Helpers

        private MemberDto AddMember(string first, string last)
        {
            var member = new MemberDto { FirstName = first, LastName = last, StatusId = 1, StartDate = DateTime.Today };
            var result = _f.DataSvc.Update(member);
            Assert.True(result.IsOk, result.Message);
            return member;
        }

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would.
        /// </summary>
        private static void WhileOpen<TForm>(Action<TForm> check, Action open) where TForm : Form
        {
            // The forms open before this call are excluded, so in nested use the outer window is
            // never taken for the new one.
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            // Idle fires from the modal dialog's own message loop, so the check runs while open()
            // is still blocked.
            void OnIdle(object sender, EventArgs e)
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                // The handler removes itself before the check runs, so a check that opens another
                // modal window doesn't run it again.
                Application.Idle -= OnIdle;
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                // Closing the window ends its modal loop, so open() returns.
                form.Close();
            }
            Application.Idle += OnIdle;
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            if (failure != null) throw new Exception(failure.Message, failure);
            // If no window appeared, this reports it instead of passing silently.
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        /// <summary>
        /// The search is depth-first in the order of the Controls collections: each child is
        /// tested, then searched, before its next sibling. The root itself is never tested, and
        /// null means no match.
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
        /// WorkspaceData is a non-public instance property declared on WorkspaceRecordViewBase, so
        /// it is read through that type by reflection.
        /// </summary>
        private static IWorkspaceDataContainer DataOf(WorkspaceRecordViewBase view) =>
            (IWorkspaceDataContainer)typeof(WorkspaceRecordViewBase).GetProperty("WorkspaceData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);

        /// <summary>
        /// What the record window's tab button does once the window is in front (no window
        /// manager here makes it so).
        /// </summary>
        private static IMtWorkspaceRecordTabSection OpenTab(WorkspaceRecordViewBase view, TabSectionEnum section)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // GetControlToActivate is looked up on the window's own type and returns the tab
            // control for the section. The assert stops the test if there is none.
            var tab = (IMtWorkspaceRecordTabSection)view.GetType().GetMethod("GetControlToActivate", flags).Invoke(view, new object[] { section });
            Assert.NotNull(tab);
            // SetActiveTab is looked up on WorkspaceRecordViewBase and given the section and the
            // control from the step before.
            typeof(WorkspaceRecordViewBase).GetMethod("SetActiveTab", flags).Invoke(view, new object[] { section, tab });
            return tab;
        }

        #endregion
    }
}
