/*
 * Drives the client's Groups screens end to end the way a user would, and checks the outcome in
 * the shared MariaDB database through raw SQL and the fixture's data service. Each test opens a
 * modal window with WhileOpen, which waits for the window on Application.Idle, runs the checks
 * inside it and then closes it. Nested calls check windows that open from inside an outer window.
 * Ribbon actions are Messenger messages, and private fields, properties and methods are reached by
 * reflection. The fixture is shared by the "Client" collection, so its Shown list of messages and
 * its AnswerYes flag are reset for each test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Client.Common.Views.Email;
using prironor.Client.Common.Views.Workspace;
using prironor.Client.Groups.UserControls;
using prironor.Client.Groups.ViewModels;
using prironor.Client.Groups.Views;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Services.CommonData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Groups tab's jobs as its ribbon buttons send them to the group list, and the group
    /// record's tabs, through the views and view models MEF joins, on the fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class GroupsTests
    {
        /// <summary>
        /// The fixture is shared by every test in the collection; each test resets the parts of it
        /// that it reads.
        /// </summary>
        private readonly ClientFixture _f;

        public GroupsTests(ClientFixture fixture)
        {
            // xUnit makes a new instance for each test, so this reset runs before every test.
            _f = fixture;
            // Shown gathers the texts of messages shown to the user, and tests assert on it
            // afterwards, so entries left over from an earlier test must go first.
            _f.Shown.Clear();
            // With AnswerYes false, yes/no questions get a No unless a test sets it to true first.
            _f.AnswerYes = false;
            _f.LogIn();
        }

        /// <summary>
        /// Looked up on each use rather than cached, so it comes from the MEF container as it is at
        /// the time of the call.
        /// </summary>
        private IViewService ViewSvc => MefService.GetExportedValue<IViewService>();

        /// <summary>
        /// Replaces the {db} placeholder with the fixture's database name and returns the query's
        /// result as a string. In interpolated strings the placeholder is written {{db}} so that it
        /// reaches this method as the literal {db}.
        /// </summary>
        private string Db(string sql) => _f.Sql(sql.Replace("{db}", MariaDbFixture.DatabaseFolder));

        /// <summary>
        /// Adds, renames, copies and deletes one group from the group list window, checking each
        /// step in the database and in the list's rows.
        /// </summary>
        [Fact]
        public void GroupsTab_AddsEditsCopiesAndDeletesAGroup()
        {
            // The random six-character suffix keeps the name unique across runs, because the later
            // queries look the group up by name.
            var name = "Choir " + Guid.NewGuid().ToString("N").Substring(0, 6);
            WhileOpen<GroupListView>(list =>
            {
                // Besides returning the view model, ListVm waits until the list has finished
                // loading.
                var vm = ListVm(list);

                // Add: an empty name is refused beside the name box; a named group is saved.
                WhileOpen<GroupRecordView>(record =>
                {
                    // The record window was opened by the add message that WhileOpen sends as its
                    // second argument, after this check has been registered.
                    var general = Find<GroupTabGeneralUserControl>(record);
                    var nameBox = Find<MtTextBoxControl>(general, "tbGroupName");
                    Find<MtTextBoxControl>(general, "tbComments").Text = "sings";
                    Find<SaveCloseUserControl>(record).btnSave.PerformClick();
                    // The empty name is refused by the validation message beside the box, not by a
                    // message box, so Shown stays clear of it.
                    Assert.Equal("Please enter a value.", ErrorOf(general, nameBox));
                    // Checks that the refused save wrote no row, using the comment text as the
                    // marker.
                    Assert.Equal("0", Db("SELECT COUNT(*) FROM {db}.clubs WHERE comments = 'sings'"));

                    nameBox.Text = name;
                    Find<SaveCloseUserControl>(record).btnSave.PerformClick();
                }, () => Messenger.Default.Send(new ActionAddRecordMessage(), MessageToken.ActiveWorkspaceScreenUpdated));
                // The id comes from the database because the record window does not hand it back.
                var groupId = int.Parse(Db($"SELECT id FROM {{db}}.clubs WHERE clubname = '{name}'"));
                // The list refreshes on its own, so the test polls until the new row appears
                // before selecting it.
                ClientFixture.WaitFor(() => vm.MainListData.Any(r => r.RecordId == groupId));

                // Edit: the renamed group's row follows.
                Select(list, groupId);
                WhileOpen<GroupRecordView>(record =>
                {
                    Find<MtTextBoxControl>(record, "tbGroupName").Text = name + " A";
                    SaveButton(record).PerformClick();
                }, () => Messenger.Default.Send(new ActionEditRecordMessage(), MessageToken.ActiveWorkspaceScreenUpdated));
                // Waits for the renamed row, because selecting it before the refresh could pick up
                // stale data.
                ClientFixture.WaitFor(() => vm.MainListData.Any(r => r.RecordId == groupId && r.SearchName == name + " A"));
                // Later steps look up the group under its new name.
                name += " A";

                // Copy under a new name.
                Select(list, groupId);
                WhileOpen<CopyGroupView>(copy =>
                {
                    Find<MtTextBoxControl>(copy, "tbNewGroupName").Text = name + " 2";
                    Find<SaveCloseUserControl>(copy).btnSave.PerformClick();
                }, () => Messenger.Default.Send(new ActionCopyRecordMessage(), MessageToken.ActiveWorkspaceScreenUpdated));
                // The copy carries over the comments that were typed when the group was added.
                Assert.Equal("sings", Db($"SELECT comments FROM {{db}}.clubs WHERE clubname = '{name} 2'"));

                // Delete the copy.
                var copyId = int.Parse(Db($"SELECT id FROM {{db}}.clubs WHERE clubname = '{name} 2'"));
                // The copy must be in the list before it can be selected for deletion.
                ClientFixture.WaitFor(() => vm.MainListData.Any(r => r.RecordId == copyId));
                // Answers the delete confirmation with Yes.
                _f.AnswerYes = true;
                Select(list, copyId);
                // Sends the delete directly, since this action opens no window of its own.
                Messenger.Default.Send(new ActionDeleteRecordMessage(), MessageToken.ActiveWorkspaceScreenUpdated);
                Assert.Equal("0", Db($"SELECT COUNT(*) FROM {{db}}.clubs WHERE id = {copyId}"));
                Assert.DoesNotContain(vm.MainListData, r => r.RecordId == copyId);
            }, () => ViewSvc.OpenDialog("GroupListView", null));
            // Checks, after the list window has closed, that the delete confirmation was the only
            // message shown during the whole test.
            Assert.Equal(new[] { "This record will be permanently deleted." }, _f.Shown);
        }

        /// <summary>
        /// Fills the General, Dues, Items, To Do and Custom Fields tabs of one group record and
        /// saves after each tab. It then reopens the record to edit the stored posting and checks
        /// every value in storage.
        /// </summary>
        [Fact]
        public void GroupRecord_EveryTabLoadsAndSaves()
        {
            var group = NewGroup("Tabs");
            // A debit posting type, so the 30 entered later is stored as -30.
            var duesType = Save(new PostingTypeListDto { PostingTypeName = "Group Fee " + group.GroupId, DebitCreditType = "D", AvailabilityId = 4, IsActive = true });
            var category = Save(new ItemCategoryListDto { ItemCategoryName = "Kit " + group.GroupId, WorkspaceTypeId = 2 });
            var item = Save(new ItemListDto { ItemName = "Banner " + group.GroupId, ItemCategoryId = category.ItemCategoryId, WorkspaceTypeId = 2, IsActive = true });
            // A custom field made for group records, so it can appear on the group's Custom Fields
            // tab.
            var field = Save(new CustomFieldDefinitionDto { CustomFieldName = "Region " + group.GroupId, RecordUsageId = (int)RecordUsageTypeEnum.Groups, ColumnTypeId = 1, CriteriaTypeId = 1 });
            // The group fields are read once a session; the program's next start would read this one.
            var groupFields = MefService.GetExportedValue<GroupCommonData>().CustomFieldMetadataList;
            // Adds the new field to this session's list only when it is missing, so a repeated
            // call does not add it twice.
            if (groupFields.All(c => c.ColumnDisplayName != field.CustomFieldName))
                groupFields.Add(_f.DataSvc.GetCollection<CustomFieldColumnDetailDto>(2).Single(c => c.ColumnDisplayName == field.CustomFieldName));

            WhileOpenGroup(group, view =>
            {
                Find<MtTextBoxControl>(view, "tbContactName").Text = "Ms Tabs";
                SaveButton(view).PerformClick();

                // AddRow returns the tab's editor, already in edit mode on a new row.
                var dues = AddRow(view, TabSectionEnum.GroupDues);
                var posting = (GroupPostingDto)dues.GetActiveRecord();
                ((GroupPostingsChildViewModel)dues).SelectedPostingType = ((GroupPostingsChildViewModel)dues).PostingTypeList.Single(t => t.PostingTypeId == duesType.PostingTypeId);
                // The amount is set after the posting type is chosen. The debit type turns 30 into
                // the -30.0000 checked at the end.
                posting.AmountEdit = 30;
                SaveButton(view).PerformClick();

                var items = (GroupItemUsageChildViewModel)AddRow(view, TabSectionEnum.GroupItems);
                // The category is set before the item, and the item is then picked from ItemList.
                items.SelectedCategory = items.CategoryList.Single(c => c.ItemCategoryId == category.ItemCategoryId);
                items.SelectedItem = items.ItemList.Single(i => i.ItemId == item.ItemId);
                SaveButton(view).PerformClick();

                var toDo = AddRow(view, TabSectionEnum.GroupToDo);
                ((GroupToDoDto)toDo.GetActiveRecord()).Description = "Book the hall";
                SaveButton(view).PerformClick();

                // The custom field controls are built at run time, so the one wanted is found by
                // its label instead of by a control name.
                var custom = (Control)OpenTab(view, TabSectionEnum.GroupCustomFields);
                var region = FindAll<ICustomFieldUserControl>(custom).Single(c => c.FieldLabelText == field.CustomFieldName);
                region.GetUnderlyingControl().Text = "North";
                SaveButton(view).PerformClick();
            });

            // A stored posting edited on the Dues tab keeps its amount.
            WhileOpenGroup(group, view =>
            {
                // A second window reads the posting back from storage, so editing it checks that a
                // saved row keeps its amount.
                var tab = (Control)OpenTab(view, TabSectionEnum.GroupDues);
                // The parent's EditRecord puts the selected row, here the only one, into the child
                // editor.
                FindI<IListMaintParentUserControl>(tab).GetSourceViewModel().EditRecord();
                ((GroupPostingDto)FindI<IListMaintChildUserControl>(tab).GetSourceViewModel().GetActiveRecord()).Comments = "Paid late";
                SaveButton(view).PerformClick();
            });

            // Joining the messages into the failure text shows what went wrong if any message was
            // shown.
            Assert.True(!_f.Shown.Any(), string.Join("\n", _f.Shown));
            Assert.Equal("Ms Tabs", Db($"SELECT contactname FROM {{db}}.clubs WHERE id = {group.GroupId}"));
            // CONCAT shows the stored decimal with four places: -30.0000, followed by the comment
            // added in the second window.
            Assert.Equal("-30.0000 Paid late", Db($"SELECT CONCAT(amount, ' ', comments) FROM {{db}}.postings WHERE group_id = {group.GroupId}"));
            Assert.Equal(item.ItemId, _f.DataSvc.GetCollection<GroupItemUsageDto>(group.GroupId).Single().ItemId);
            Assert.Equal("Book the hall", _f.DataSvc.GetCollection<GroupToDoDto>(ToDoTypeEnum.Group, group.GroupId).Single().Description);
            // The custom field data comes back as an object with one property for each field, so
            // the test checks that any of its values is North.
            var data = _f.DataSvc.Get<CustomFieldDataDto>(2, group.GroupId);
            Assert.Contains("North", data.Properties.Select(p => p.GetValue(data)));
        }

        /// <summary>
        /// Opens a group whose comments are already long, presses the date stamp button and saves.
        /// Today's stamp is then expected on a new line after the old text.
        /// </summary>
        [Fact]
        public void GroupComments_TakeADateStampPastAHundredCharacters()
        {
            const string comments = "Meets on Tuesdays in the church hall. Bring music stands, the spring programme and the dues for March.";
            // The group is saved through the data service, so the record window starts with these
            // comments in place.
            var group = Save(new GroupDto { GroupName = "Notes " + Guid.NewGuid().ToString("N").Substring(0, 6), Comments = comments });
            // Uses the current culture's short date, the form the expected stamp takes.
            var stamp = DateTime.Today.ToShortDateString() + ": ";

            // The date stamp button is the Professional edition's.
            var edition = ApplicationService.ApplicationType;
            // The edition is a static setting, and it is restored in the finally block so that
            // later tests keep the original edition.
            ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
            try
            {
                WhileOpenGroup(group, view =>
                {
                    Find<InsertDateStampButton>(view, "btnDateStamp").PerformClick();
                    SaveButton(view).PerformClick();
                });
            }
            finally { ApplicationService.ApplicationType = edition; }

            Assert.True(!_f.Shown.Any(), string.Join("\n", _f.Shown));
            // The stamp goes on its own line after the existing comments and ends in a colon and a
            // space, ready for typing.
            Assert.Equal(comments + Environment.NewLine + stamp, _f.DataSvc.Get<GroupDto>(group.GroupId).Comments);
        }

        /// <summary>
        /// Adds two members to a group, one through the quick select window and one through
        /// SetMember, and ends one membership. It then checks the stored rows and the member's own
        /// Groups tab.
        /// </summary>
        [Fact]
        public void Membership_MembersJoinAndLeaveWithTheirDates_AndTheMembersGroupsTabShowsTheSame()
        {
            var group = NewGroup("Band");
            var ann = AddMember("Ann", "Joiner");
            var bob = AddMember("Bob", "Leaver");

            WhileOpenGroup(group, view =>
            {
                // Each member gets a new row and a save of their own, so both rows are added
                // before the list is read.
                foreach (var member in new[] { ann, bob })
                {
                    var editor = (GroupMembershipChildViewModel)AddRow(view, TabSectionEnum.GroupMembership);
                    // Only Ann goes through the quick select window; Bob's row is filled with the
                    // same kind of search result directly.
                    if (member == ann)
                    {
                        // The member is found by name in the quick select and used.
                        WhileOpen<Form>(search =>
                        {
                            Find<MtTextBoxControl>(search, "tbLastName").Text = member.LastName;
                            Find<MtButton>(search, "btnSearch").PerformClick();
                            // The search results are bound to quick search results, whose RecordId
                            // property Select reads.
                            Select(Find<MtGrid>(search), member.MemberId);
                            Find<MtButton>(search, "btnUseSelected").PerformClick();
                        }, () => Find<MemberQuickSelectButton>(view).PerformClick());
                        // The window has closed at this point, and the member chosen in it is now
                        // on the editor's record.
                        Assert.Equal(member.MemberId, editor.RecordToEdit.MemberId);
                    }
                    else
                    {
                        // What the quick select hands back for the member chosen in it.
                        editor.SetMember(_f.DataSvc.GetCollection<MemberQuickSearchResultDto>(member.FirstName, member.LastName, null, null, null, null, null).Single());
                    }
                    // Both memberships start on the same date, which the member's tab is later
                    // checked against.
                    editor.RecordToEdit.StartDate = new DateTime(2024, 1, 15);
                    SaveButton(view).PerformClick();
                }

                // Bob leaves: his row is edited and given an end date.
                var tab = (Control)OpenTab(view, TabSectionEnum.GroupMembership);
                // The membership tab was opened by AddRow, and OpenTab returns it again from the
                // window's tabs.
                var list = (GroupMembershipParentViewModel)FindI<IListMaintParentUserControl>(tab).GetSourceViewModel();
                // Names come back as "Last, First" and are sorted before comparing. Joiner sorts
                // before Leaver, so the expected order is Ann then Bob.
                Assert.Equal(new[] { ann.LastName + ", Ann", bob.LastName + ", Bob" }, list.RecordList.Select(m => m.MemberName).OrderBy(n => n));
                // Selects Bob's row so that EditRecord loads it into the editor.
                list.SelectedRecord = list.RecordList.Single(m => m.MemberId == bob.MemberId);
                list.EditRecord();
                ((GroupMembershipDto)FindI<IListMaintChildUserControl>(tab).GetSourceViewModel().GetActiveRecord()).EndDate = new DateTime(2024, 6, 30);
                SaveButton(view).PerformClick();
            });

            Assert.True(!_f.Shown.Any(), string.Join("\n", _f.Shown));
            // Each membership keeps the time it was last written.
            Assert.Equal("2", Db($"SELECT COUNT(*) FROM {{db}}.mem_club_rel WHERE club_id = {group.GroupId} AND TIMESTAMPDIFF(MINUTE, updated_date, NOW()) < 10"));
            // The member's own Groups tab reads the same rows.
            WhileOpenMember(bob, view =>
            {
                // Member windows listen on the MemberMaint token, not on the default Group token.
                var tab = (Control)OpenTab(view, TabSectionEnum.MbrGrp, MessageToken.MemberMaint);
                // Bob belongs only to this group, because his last name is unique.
                var rel = ((IListMaintParentViewModel<MemberGroupRelDto>)FindI<IListMaintParentUserControl>(tab).GetSourceViewModel()).RecordList.Single();
                Assert.Equal(group.GroupName, rel.ClubIdName);
                Assert.Equal(new DateTime(2024, 1, 15), rel.RelStartDate);
                Assert.Equal(new DateTime(2024, 6, 30), rel.RelEndDate);
            });
            // Ann's membership was never edited, so it has no end date.
            Assert.Null(_f.DataSvc.GetCollection<MemberGroupRelDto>(ann.MemberId).Single().RelEndDate);
        }

        /// <summary>
        /// Adds a group from the member's Groups tab, choosing the entry the drop-down shows at
        /// first, and checks that Save stores that group.
        /// </summary>
        [Fact]
        public void MembersGroupsTab_AddedWithTheGroupItShows_IsSavedBySave()
        {
            // Makes sure at least one group exists to fill the drop-down.
            NewGroup("Shown");
            var member = AddMember("Gil", "Shown");

            // Groups tab > Add: the group it shows chosen in the group list, then Save.
            var chosen = 0;
            WhileOpenMember(member, view =>
            {
                var tab = (Control)OpenTab(view, TabSectionEnum.MbrGrp, MessageToken.MemberMaint);
                FindI<IListMaintParentUserControl>(tab).GetSourceViewModel().AddRecord();
                var list = Find<MtComboBox>(tab, "ddGroupName");
                // Takes the id of whatever group the drop-down shows at first, not necessarily the
                // group made above.
                chosen = ((GroupNameListDto)list.SelectedItem).DataValueProperty;
                // Selects that same entry again by index, as a user choosing it from the list
                // would.
                list.SelectedIndex = list.Items.Cast<GroupNameListDto>().ToList().FindIndex(g => g.DataValueProperty == chosen);
                SaveButton(view).PerformClick();
            });

            Assert.True(!_f.Shown.Any(), string.Join("\n", _f.Shown));
            // The member's only group relation points to the group that was chosen.
            Assert.Equal(chosen, _f.DataSvc.GetCollection<MemberGroupRelDto>(member.MemberId).Single().ClubId);
        }

        /// <summary>
        /// In the member picker, Ctrl+clicks the row that is not selected and checks that only it
        /// stays selected and that it is the member used.
        /// </summary>
        [Fact]
        public void Membership_TheMemberPickerKeepsOneRowOnACtrlClick_AndUsesThatMember()
        {
            var group = NewGroup("Pick");
            // The group's id makes the last name unique, so the search finds exactly these two
            // members.
            var last = "Pick" + group.GroupId;
            // Saves two members with the same last name, so the search lists two rows.
            foreach (var first in new[] { "Ann", "Bob" }) Save(new MemberDto { FirstName = first, LastName = last, StatusId = 1, StartDate = DateTime.Today });

            WhileOpenGroup(group, view =>
            {
                var editor = (GroupMembershipChildViewModel)AddRow(view, TabSectionEnum.GroupMembership);
                var clicked = 0;
                WhileOpen<Form>(search =>
                {
                    Find<MtTextBoxControl>(search, "tbLastName").Text = last;
                    Find<MtButton>(search, "btnSearch").PerformClick();
                    // A Ctrl+click on the row not selected, with Ctrl down as the X keyboard reports it.
                    var grid = Find<MtGrid>(search);
                    // Expects exactly one of the two rows to start out unselected; that row is the
                    // one clicked.
                    var row = grid.Rows.Single(r => !r.IsSelected);
                    clicked = ((MemberQuickSearchResultDto)row.DataBoundItem).RecordId;
                    // Reads the key state table of the X11 keyboard in System.Windows.Forms, held
                    // in a static field of its X11 back end, so the grid sees Ctrl as held during
                    // the click.
                    var keys = (byte[])typeof(Form).Assembly.GetType("System.Windows.Forms.X11Keyboard").GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
                    // The click lands 5 pixels in from the row's left edge and halfway down its
                    // height, inside the row's visible rectangle.
                    var at = grid.InnerGrid.GetRowDisplayRectangle(row.Index, true);
                    keys[(int)Keys.ControlKey] = 0x80;
                    // Calls the grid's protected mouse handlers directly, in press-then-release
                    // order, as a real click delivers them.
                    foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(DataGridView).GetMethod(press, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.InnerGrid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + 5, at.Y + at.Height / 2, 0) });
                    // Clears the entry so later input does not see Ctrl as held.
                    keys[(int)Keys.ControlKey] = 0;
                    // After the Ctrl+click only the clicked row is selected.
                    Assert.Equal(new[] { clicked }, grid.SelectedRows.Select(r => ((MemberQuickSearchResultDto)r.DataBoundItem).RecordId));
                    Find<MtButton>(search, "btnUseSelected").PerformClick();
                }, () => Find<MemberQuickSelectButton>(view).PerformClick());
                // The member used by the editor is the one that was clicked.
                Assert.Equal(clicked, editor.RecordToEdit.MemberId);
            });
            // The unregistered edition counts every member: the two go again, as later tests add theirs.
            Db($"DELETE FROM {{db}}.members WHERE lname = '{last}'");
        }

        /// <summary>
        /// Posts a fee to two selected groups from the group list, checks the amount and dates of
        /// each posting, and then deletes only the first group's posting.
        /// </summary>
        [Fact]
        public void PostToManyGroups_PostsToEachSelectedGroup_AndDeletePostingsTakesThemOff()
        {
            var choir = NewGroup("Post Choir");
            var band = NewGroup("Post Band");
            // The fee is a debit type with a range of 40 to 60, so posting the maximum gives -60
            // for each group.
            var fee = Save(new PostingTypeListDto { PostingTypeName = "Hall Fee " + choir.GroupId, DebitCreditType = "D", AvailabilityId = 4, MinAmount = 40, MaxAmount = 60, IsActive = true });

            WhileOpen<GroupListView>(list =>
            {
                // Called only for its wait, so that the rows are loaded before they are selected.
                ListVm(list);
                // Selects both groups, so the posting applies to two groups.
                Select(list, choir.GroupId, band.GroupId);
                WhileOpen<GroupMassPostView>(post =>
                {
                    var vm = (ListPostGroupsViewModel)SourceVmOf(Find<ListPostGroupsUserControl>(post));
                    vm.SelectedPostingType = vm.PostingTypeList.Single(t => t.PostingTypeId == fee.PostingTypeId);
                    vm.SelectedAmountSource = vm.AmountSourceList.Single(a => a.DataValueProperty == (int)MassPostAmountSourceEnum.MaxAmount);
                    // Posting needs the dates.
                    SaveButton(post).PerformClick();
                    // The first save, with no dates, is refused beside the posted-date box.
                    Assert.Equal("Please enter a value.", ErrorOf(Find<ListPostGroupsUserControl>(post), Find<MtDateBox>(post, "dtDatePosted")));
                    Find<MtDateBox>(post, "dtDatePosted").Value = DateTime.Today;
                    Find<MtDateBox>(post, "dtDateRecognized").Value = DateTime.Today;
                    SaveButton(post).PerformClick();
                }, () => Messenger.Default.Send(new ActionBulkPostGroupDuesMessage()));
                // AnswerYes is still false from the constructor, so the question offering the log
                // file gets No.
                Assert.Contains("Posted to 2 groups.\n\nWould you like to open the log file?", _f.Shown);
                foreach (var group in new[] { choir, band })
                {
                    var posting = _f.DataSvc.GetCollection<GroupPostingDto>(group.GroupId, (int)PostingAvailabilityType.GroupDues).Single();
                    // The maximum of 60 on a debit type is stored as -60.
                    Assert.Equal(-60m, posting.Amount);
                    Assert.Equal(DateTime.Today, posting.DatePosted.Date);
                }

                // Delete Postings, limited to the selected group, takes the choir's off only.
                Select(list, choir.GroupId);
                WhileOpen<DeletePostingsView>(delete =>
                {
                    // Limits the delete to group dues, and the second toggle limits it to the
                    // groups selected in the list.
                    Find<MtToggle>(delete, "tgGroup").Value = true;
                    Find<MtToggle>(delete, "tgSelectedRecordsOnly").Value = true;
                    SaveButton(delete).PerformClick();
                }, () => Messenger.Default.Send(new ActionDeleteBulkPostingsMessage(), MessageToken.ActiveWorkspaceScreenUpdated));
            }, () => ViewSvc.OpenDialog("GroupListView", null));

            // The summary counts one deleted group dues posting and nothing of the other kinds.
            Assert.Contains("Delete completed.\n\n\tDues: 0\n\tDonations: 0\n\tActivities: 0\n\tGroup Dues: 1", _f.Shown);
            Assert.Empty(_f.DataSvc.GetCollection<GroupPostingDto>(choir.GroupId, (int)PostingAvailabilityType.GroupDues));
            // The band was not selected, so its posting stays.
            Assert.Single(_f.DataSvc.GetCollection<GroupPostingDto>(band.GroupId, (int)PostingAvailabilityType.GroupDues));
        }

        /// <summary>
        /// Sets both dates of a mass posting with the calendars' Today link and checks that those
        /// dates are the ones stored.
        /// </summary>
        [Fact]
        public void PostToManyGroups_DatesSetByTheCalendarsTodayLink_AreTheDatesStored()
        {
            var group = NewGroup("Today");
            var fee = Save(new PostingTypeListDto { PostingTypeName = "Today Fee " + group.GroupId, DebitCreditType = "D", AvailabilityId = 4, MinAmount = 10, MaxAmount = 20, IsActive = true });

            WhileOpen<GroupListView>(list =>
            {
                ListVm(list);
                Select(list, group.GroupId);
                WhileOpen<GroupMassPostView>(post =>
                {
                    var vm = (ListPostGroupsViewModel)SourceVmOf(Find<ListPostGroupsUserControl>(post));
                    vm.SelectedPostingType = vm.PostingTypeList.Single(t => t.PostingTypeId == fee.PostingTypeId);
                    vm.SelectedAmountSource = vm.AmountSourceList.Single(a => a.DataValueProperty == (int)MassPostAmountSourceEnum.MaxAmount);
                    // Does the same for both date boxes, since the posting needs both dates.
                    foreach (var box in new[] { Find<MtDateBox>(post, "dtDatePosted"), Find<MtDateBox>(post, "dtDateRecognized") })
                    {
                        PressToday(box);
                        // The box shows the date in the current culture's short format.
                        Assert.Equal(DateTime.Today.ToShortDateString(), box.Text);
                    }
                    SaveButton(post).PerformClick();
                }, () => Messenger.Default.Send(new ActionBulkPostGroupDuesMessage()));
            }, () => ViewSvc.OpenDialog("GroupListView", null));

            // A posting with the maximum fee of 20 is made for the one selected group.
            var posting = _f.DataSvc.GetCollection<GroupPostingDto>(group.GroupId, (int)PostingAvailabilityType.GroupDues).Single();
            Assert.Equal(DateTime.Today, posting.DatePosted.Date);
            Assert.Equal(DateTime.Today, posting.DateRecognized.Date);
        }

        /// <summary>
        /// Sends email to a group, answers Yes to including all members, and checks that the
        /// compose window gets both members' addresses and ids.
        /// </summary>
        [Fact]
        public void SendEmail_HandsTheAddressesOfTheGroupsMembersToTheComposeScreen()
        {
            var group = NewGroup("Mail");
            var ann = AddMember("Ann", "Mailer");
            var bob = AddMember("Bob", "Mailer");
            // Memberships are saved directly, because the group record window is not what this
            // test checks.
            foreach (var member in new[] { ann, bob })
                Save(new GroupMembershipDto { GroupId = group.GroupId, MemberId = member.MemberId, StartDate = DateTime.Today });

            List<EmailRecipientDto> recipients = null;
            WhileOpen<GroupListView>(list =>
            {
                ListVm(list);
                Select(list, group.GroupId);
                // Yes: all the members' addresses rather than the group's contact address.
                _f.AnswerYes = true;
                // The recipient list is read from the email window's private container while the
                // window is open, and the window is then closed.
                WhileOpen<EmailView>(email =>
                    recipients = ((IEmailContainer)email.GetType().GetField("_emailContainer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(email)).RecipientList,
                    () => Messenger.Default.Send(new ActionEmailSendMessage(), MessageToken.ActiveWorkspaceScreenUpdated));
            }, () => ViewSvc.OpenDialog("GroupListView", null));

            Assert.Contains("Include email addresses for all group members?\n\nChoose Yes for all members, or No to use the contact email for the group.", _f.Shown);
            // The expected addresses come from AddMember, which builds each address from the
            // member's first name in lower case.
            Assert.Equal(new[] { "ann@example.org", "bob@example.org" }, recipients.Select(r => r.ToAddress).OrderBy(a => a));
            // The expected id order assumes Ann's id is lower than Bob's, as she was saved first.
            Assert.Equal(new[] { ann.MemberId, bob.MemberId }, recipients.Select(r => r.RecordId).OrderBy(i => i));
        }

        /// <summary>
        /// Opens a group's website from the list and checks that the address reaches the desktop's
        /// opener unchanged.
        /// </summary>
        [Fact]
        public void Website_OpensTheGroupsAddressThroughTheDesktopsOpener()
        {
            var group = Save(new GroupDto { GroupName = "Web " + Guid.NewGuid().ToString("N").Substring(0, 6), Website = "https://a.example.org" });
            // The fixture runs the action and returns the address that was handed to xdg-open.
            var opened = _f.OpenedThroughXdgOpen(() => WhileOpen<GroupListView>(list =>
            {
                ListVm(list);
                Select(list, group.GroupId);
                Messenger.Default.Send(new ActionOpenWebsiteMessage(), MessageToken.ActiveWorkspaceScreenUpdated);
            }, () => ViewSvc.OpenDialog("GroupListView", null)));

            Assert.Equal("https://a.example.org", opened);
        }

        /// <summary>
        /// Builds the mass posting view model without a window and posts four times to one group.
        /// The fourth, zero balance, posting makes the group's balance zero.
        /// </summary>
        [Fact]
        public void GroupMassPosting_PostsTheAmountOfItsSource_AndZeroBalanceEvensTheGroupOut()
        {
            var group = NewGroup("Amounts");
            // Charge is a debit type with a range of 40 to 90; payment is a credit type with no
            // range.
            var charge = Save(new PostingTypeListDto { PostingTypeName = "Charge " + group.GroupId, DebitCreditType = "D", AvailabilityId = 4, MinAmount = 40, MaxAmount = 90, IsActive = true });
            var payment = Save(new PostingTypeListDto { PostingTypeName = "Payment " + group.GroupId, DebitCreditType = "C", AvailabilityId = 4, IsActive = true });

            void Post(Action<ListPostGroupsViewModel> choose)
            {
                // Each call makes a fresh view model for a one-row list holding only this group,
                // so each posting is saved separately.
                var vm = _f.Init(new ListPostGroupsViewModel(_f.SvcPkg, new List<WorkspaceListDto> { new WorkspaceListDto { RecordId = group.GroupId, SearchName = group.GroupName } },
                    MefService.GetExportedValue<IDuesHelpers>()));
                // Both dates are set on the settings object, since a save without them is refused.
                vm.SettingsDto.DatePosted = vm.SettingsDto.DateRecognized = DateTime.Today;
                choose(vm);
                // The shown messages become the failure text if SaveChanges returns false.
                Assert.True(vm.SaveChanges(), string.Join("\n", _f.Shown));
            }
            PostingTypeListDto Type(ListPostGroupsViewModel vm, PostingTypeListDto type) => vm.PostingTypeList.Single(t => t.PostingTypeId == type.PostingTypeId);
            MassPostAmountSourceDto Source(ListPostGroupsViewModel vm, MassPostAmountSourceEnum source) => vm.AmountSourceList.Single(a => a.DataValueProperty == (int)source);

            // A credit with an entered amount is stored as +25.
            Post(vm => { vm.SelectedPostingType = Type(vm, payment); vm.SelectedAmountSource = Source(vm, MassPostAmountSourceEnum.EnteredAmount); vm.SettingsDto.AmountEdit = 25; });
            // The charge's minimum on a debit type is stored as -40, and its maximum as -90 on the
            // next line.
            Post(vm => { vm.SelectedPostingType = Type(vm, charge); vm.SelectedAmountSource = Source(vm, MassPostAmountSourceEnum.MinAmount); });
            Post(vm => { vm.SelectedPostingType = Type(vm, charge); vm.SelectedAmountSource = Source(vm, MassPostAmountSourceEnum.MaxAmount); });
            // Zero balance: what the balance of -105 needs, as a payment.
            Post(vm =>
            {
                // This entry type is the zero balance posting; the debit and credit types below
                // decide which types count toward the balance and which one the evening-out
                // posting uses.
                vm.SelectedEntryType = vm.EntryTypeList.Single(e => e.DataValueProperty == 2);
                vm.SelectedZeroBalanceDebitPostingType = vm.ZeroBalanceDebitPostingTypeList.Single(t => t.PostingTypeId == charge.PostingTypeId);
                vm.SelectedZeroBalanceCreditPostingType = vm.ZeroBalanceCreditPostingTypeList.Single(t => t.PostingTypeId == payment.PostingTypeId);
            });

            var postings = _f.DataSvc.GetCollection<GroupPostingDto>(group.GroupId, (int)PostingAvailabilityType.GroupDues);
            // The balance is 25 - 40 - 90 = -105, so the zero balance posting is +105, made with
            // the payment type.
            Assert.Equal(new[] { 25m, -40m, -90m, 105m }, postings.Select(p => p.Amount));
            Assert.Equal(new[] { payment.PostingTypeId, charge.PostingTypeId, charge.PostingTypeId, payment.PostingTypeId }, postings.Select(p => p.PostingTypeId));
        }

        #region Helpers

        /// <summary>
        /// Reads the non-public SourceVm property from the control's own runtime type.
        /// </summary>
        private static object SourceVmOf(Control control) =>
            control.GetType().GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);

        /// <summary>
        /// Four random characters make each last name unique. The email address is the lower-cased
        /// first name at a fixed domain.
        /// </summary>
        private MemberDto AddMember(string first, string last) =>
            Save(new MemberDto { FirstName = first, LastName = last + Guid.NewGuid().ToString("N").Substring(0, 4), StatusId = 1, StartDate = DateTime.Today, Email = first.ToLower() + "@example.org" });

        /// <summary>
        /// Opens a member's record window as the member list's Edit does.
        /// </summary>
        private void WhileOpenMember(MemberDto member, Action<WorkspaceRecordViewBase> check)
        {
            // The member record reads these as Y or N, as a user sets them in Preferences.
            foreach (var key in new[] { Preference.MemberShowId, Preference.GenFieldsFirstNameColumn, Preference.AskForDuplicateWhenSaveCheck })
            {
                // The preferences are written to the database, so they stay set to N for later
                // tests too.
                var pref = _f.DataSvc.GetPreference(key);
                pref.PreferenceValue = "N";
                _f.DataSvc.SetPreference(pref);
            }
            var record = new WorkspaceListDto { RecordId = member.MemberId, SearchName = member.LastName };
            // The screen height setting picks which member edit window is opened. The edit data
            // holds the record and a one-item list with that same record.
            WhileOpen(check, () => ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight),
                new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));
        }

        private T Save<T>(T dto) where T : class, IDto, new()
        {
            // The data service fills in ids such as GroupId on the object passed in, and callers
            // read them from the object returned here.
            var result = _f.DataSvc.Update(dto);
            // Names the DTO type and the service's message if the save fails.
            Assert.True(result.IsOk, typeof(T).Name + ": " + result.Message);
            return dto;
        }

        /// <summary>
        /// A random suffix keeps group names unique across runs on the shared database.
        /// </summary>
        private GroupDto NewGroup(string name) => Save(new GroupDto { GroupName = name + " " + Guid.NewGuid().ToString("N").Substring(0, 6) });

        /// <summary>
        /// Opens a group's record window as the list's Edit does.
        /// </summary>
        private void WhileOpenGroup(GroupDto group, Action<GroupRecordView> check)
        {
            var record = new WorkspaceListDto { RecordId = group.GroupId, SearchName = group.GroupName };
            // The edit data holds the record and a one-item list with that same record.
            WhileOpen(check, () => ViewSvc.OpenDialogWithParm("GroupRecordView", new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));
        }

        /// <summary>
        /// Finds the first Save/Close control in the window, searching depth first.
        /// </summary>
        private static MtButton SaveButton(Form view) => Find<SaveCloseUserControl>(view).btnSave;

        /// <summary>
        /// Clicks the Today link of the date box's drop-down calendar.
        /// </summary>
        private static void PressToday(MtDateBox box)
        {
            // Reads the drop-down calendar from the date picker's private field, since the
            // calendar is not reachable through public members.
            var calendar = (MonthCalendar)typeof(DateTimePicker).GetField("month_calendar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
            // Scans every pixel, row by row from the top, and takes the first point the calendar
            // reports as the Today link. It throws if there is none.
            var link = Enumerable.Range(0, calendar.Height).SelectMany(y => Enumerable.Range(0, calendar.Width).Select(x => new System.Drawing.Point(x, y)))
                .First(p => calendar.HitTest(p).HitArea == MonthCalendar.HitArea.TodayLink);
            // Calls the calendar's protected mouse-down handler at that point, which is enough to
            // trigger the link.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calendar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, link.X, link.Y, 0) });
        }

        /// <summary>
        /// Presses a record window's tab button: the tab it shows.
        /// </summary>
        private IMtWorkspaceRecordTabSection OpenTab(WorkspaceRecordViewBase view, TabSectionEnum section, MessageToken token = MessageToken.Group)
        {
            // The record window opens the tab in response to this message; member windows need the
            // MemberMaint token.
            Messenger.Default.Send(new ActionOpenTabMessage(section), token);
            // The window keeps its opened tabs in a private dictionary keyed by tab section.
            var tabs = (System.Collections.IDictionary)typeof(WorkspaceRecordViewBase).GetField("_tabs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            // If the tab did not open, the failure text includes any messages shown.
            Assert.True(tabs.Contains(section), section + ": " + string.Join("\n", _f.Shown));
            return (IMtWorkspaceRecordTabSection)tabs[section];
        }

        /// <summary>
        /// Opens a list tab and presses its Add: the tab's editor, in edit mode on the new row.
        /// </summary>
        private IListMaintChildViewModelBase AddRow(WorkspaceRecordViewBase view, TabSectionEnum section)
        {
            // OpenTab fails the test if the tab does not open.
            var tab = (Control)OpenTab(view, section);
            // Add on the tab's list starts a new row in the tab's editor.
            FindI<IListMaintParentUserControl>(tab).GetSourceViewModel().AddRecord();
            var editor = FindI<IListMaintChildUserControl>(tab).GetSourceViewModel();
            // The editor has to be in edit mode, or values set on its active record would not be
            // saved.
            Assert.True(editor.IsEditMode);
            return editor;
        }

        /// <summary>
        /// Returns the first match in depth-first order, or null when there is none. Unlike Find,
        /// it can search for interfaces.
        /// </summary>
        private static T FindI<T>(Control root) where T : class => FindAll<T>(root).FirstOrDefault();

        /// <summary>
        /// Walks the tree depth first and visits a control before its children, including the
        /// children of controls that match.
        /// </summary>
        private static IEnumerable<T> FindAll<T>(Control root) where T : class
        {
            foreach (Control control in root.Controls)
            {
                if (control is T t) yield return t;
                foreach (var found in FindAll<T>(control)) yield return found;
            }
        }

        /// <summary>
        /// The message the screen shows beside a control that failed its validation.
        /// </summary>
        private static string ErrorOf(MtUserControlBase screen, Control control) =>
            ((ErrorProvider)typeof(prironor.Shared.Services.ValidationService).GetField("_errorProvider", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(screen.ValidationSvc)).GetError(control);

        /// <summary>
        /// Reads the list's view model from the list control's non-public SourceVm property.
        /// </summary>
        private static WorkspaceListViewModel ListVm(GroupListView list)
        {
            var control = Find<WorkspaceListUserControl>(list);
            var vm = (WorkspaceListViewModel)typeof(WorkspaceListUserControl).GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            // Waits for any load in progress, so MainListData and the grid rows are filled before
            // callers use them.
            ClientFixture.WaitFor(() => !vm.IsRetrieveInProgress);
            return vm;
        }

        /// <summary>
        /// Selects the list's row of a record, as a click on it does.
        /// </summary>
        private static void Select(GroupListView list, params int[] recordIds) => Select(Find<MtGrid>(list), recordIds);

        /// <summary>
        /// Selects exactly the given records. Ids with no row select nothing.
        /// </summary>
        private static void Select(MtGrid grid, params int[] recordIds)
        {
            // Clears the current selection first, so only the given records end up selected.
            grid.ClearSelection();
            // Reads RecordId from each row's bound object by reflection, so any bound type with an
            // int RecordId property works.
            foreach (var row in grid.Rows.Cast<Telerik.WinControls.UI.GridViewRowInfo>().Where(r => recordIds.Contains((int)r.DataBoundItem.GetType().GetProperty("RecordId").GetValue(r.DataBoundItem))))
                row.IsSelected = true;
        }

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would.
        /// </summary>
        private static void WhileOpen<TForm>(Action<TForm> check, Action open) where TForm : Form
        {
            // Windows already open are excluded, so an outer window of the same type is not taken
            // for the new one.
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            // Runs on the message loop of the modal window that open shows. That lets the check
            // act on the window while open() is still blocked.
            void OnIdle(object sender, EventArgs e)
            {
                // Takes the first new window of type TForm once it is visible, since a window that
                // is not yet visible can't be checked.
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                // Keeps waiting for later idle events until the window appears.
                if (form == null) return;
                // Unsubscribes before checking, so the check, or windows it opens, never runs this
                // handler again.
                Application.Idle -= OnIdle;
                // An exception from the check is kept and rethrown after open() returns, so the
                // window still closes and the modal loop can end.
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                // A window that gave its result closes itself.
                if (!form.IsDisposed && form.DialogResult == DialogResult.None) form.Close();
            }
            Application.Idle += OnIdle;
            // open() returns only once the modal window has closed.
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            // Wraps the check's exception, keeping the original as the inner exception, once the
            // window is closed.
            if (failure != null) throw new Exception(failure.Message, failure);
            // Fails the test when no window of this type appeared while open() ran.
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        /// <summary>
        /// Searches depth first and returns the first control of type T, or null when there is
        /// none. When a name is given, a control of type T with a different name is searched inside
        /// instead of being returned.
        /// </summary>
        private static T Find<T>(Control root, string name = null) where T : Control
        {
            foreach (Control control in root.Controls)
            {
                // A control that doesn't match is searched through its own children before its
                // next sibling is tried.
                var found = control is T t && (name == null || control.Name == name) ? t : Find<T>(control, name);
                if (found != null) return found;
            }
            // Callers use the result directly, so a null here fails them with an exception.
            return null;
        }

        #endregion
    }
}
