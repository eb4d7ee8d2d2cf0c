/*
 * Runs xUnit tests against the client's administration dialogs. Each dialog is opened through the
 * exported IViewService and driven as a user would: setting view-model properties, choosing tree
 * nodes and clicking buttons. WhileOpen hooks Application.Idle to reach the modal window that
 * OpenDialog puts on screen. Results are checked in what the dialogs display and, through the
 * fixture's Sql method, in the rows of the test database. The shared ClientFixture holds the state
 * every test touches: the Shown list of messages the client displayed, the AnswerYes flag raised
 * before deletes and other confirmed actions, and the logged-in session, all reset by the
 * constructor. Most tests that change a login, a preference, a trigger or record locking put it
 * back in a finally block, so later tests start from the admin's session.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Client.Common.Ribbon.Home;
using prironor.Client.Common.Ribbon.Members;
using prironor.Client.Common.UserControls.Preferences;
using prironor.Mvvm.Messenging;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Client.Common.UserControls.Frame;
using prironor.Client.Common.UserControls.SystemLists;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Client.Common.ViewModels.Frame;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.DataAccess.Services;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Services;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Dtos;
using Telerik.WinControls.UI;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.UserControls;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Home tab's administration screens (users and security, system lists, preferences, the
    /// event log, locked records) opened by name as the ribbon opens them, through their own view
    /// models, on the fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class HomeAdminTests
    {
        /// <summary>
        /// The collection fixture for "Client". xUnit hands the same instance to every test class
        /// in that collection and runs those tests one at a time, so whatever one test leaves in
        /// the fixture or the database is seen by the next.
        /// </summary>
        private readonly ClientFixture _f;

        /// <summary>
        /// xUnit builds a new instance of this class for each test, so this runs before every test.
        /// It empties the recorded messages so assertions on Shown only see this test's messages.
        /// It lowers AnswerYes so no question is answered yes unless the test asks for it. It logs
        /// in as the admin so a test that ended under another user does not carry that session
        /// over.
        /// </summary>
        public HomeAdminTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = false;
            _f.LogIn();
        }

        /// <summary>
        /// Resolved from MEF on each use rather than stored, so every test gets whatever view
        /// service the container exports at that moment.
        /// </summary>
        private IViewService ViewSvc => MefService.GetExportedValue<IViewService>();

        /// <summary>
        /// Appends a space and the first six hex digits of a new GUID in "N" form (32 digits, no
        /// hyphens). For example, "ann" becomes something like "ann 3f9a1c". Queries by name then
        /// match only the rows this run created, even when earlier runs left rows behind.
        /// </summary>
        private static string Unique(string name) => name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Creates a user through the users screen, checks login with the right and a wrong
        /// password, then disables and deletes that user. Each login switch is undone with
        /// LogBackIn in a finally block.
        /// </summary>
        [Fact]
        public void Users_AUserAddedWithAPasswordInAGroupLogsIn_DisabledCannot_DeletedIsGone()
        {
            // The space Unique inserts is removed, so "ann 3f9a1c" becomes "ann3f9a1c". This same
            // string is used as the login name and in the SQL lookup.
            var name = Unique("ann").Replace(" ", "");
            // The group is written straight through the data service before the dialog opens, so
            // it is already in the editor's SecurityGroupList when the single match by id is
            // looked up.
            var group = AddGroup(Unique("Helpers"));
            WhileOpen<ViewBase>(view =>
            {
                // The users screen pairs a list (parent) control with an editor (child) control.
                // Their view models are reached through the controls found in the open view and
                // cast to the users types.
                var list = (UsersParentViewModel)Find<IListMaintParentUserControl>(view).GetSourceViewModel();
                var editor = (UsersChildViewModel)Find<IListMaintChildUserControl>(view).GetSourceViewModel();
                // The fixture's admin is present only if the list has loaded from the database,
                // which makes the later lookups by name meaningful.
                Assert.Contains(list.RecordList, u => u.UserName == MariaDbFixture.AdminUser);
                // Puts the editor on a new, empty record. The following assignments fill that
                // record rather than an existing one.
                list.AddRecord();
                editor.RecordToEdit.UserName = name;
                editor.SelectedSecurityGroup = editor.SecurityGroupList.Single(g => g.SecurityGroupId == group.SecurityGroupId);
                // The password is typed twice in the users screen's own new-password window.
                WhileOpen<ViewBase>(passwordView =>
                {
                    // The new-password window is found inside the nested dialog, and its text
                    // boxes are narrowed to those whose name contains "Password". Exactly two are
                    // expected, and both get the same text so entry and confirmation agree.
                    var boxes = FindAll<RadTextBoxControl>(Find<NewPasswordUserControl>(passwordView)).Where(b => b.Name.Contains("Password")).ToList();
                    Assert.Equal(2, boxes.Count);
                    boxes.ForEach(b => b.Text = "ann-pw");
                    // Saves the password window. WhileOpen then closes that window, which ends
                    // ChangePassword's modal loop and returns control to the users screen.
                    Find<SaveCloseUserControl>(passwordView).btnSave.PerformClick();
                }, editor.ChangePassword);
                // Saving the user writes the name, group and password chosen above.
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                // The editor leaves edit mode only when the save went through. The assertion
                // message lists every message the client showed, so a refused save explains
                // itself.
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
            }, () => ViewSvc.OpenDialog(ExportKeys.MaintainUsers, null));

            // Sql returns the single value as a string, so the group id is compared in its string
            // form.
            Assert.Equal(group.SecurityGroupId.ToString(), _f.Sql($"SELECT sec_group_id FROM {MariaDbFixture.DatabaseFolder}.user_sec WHERE username = '{name}'"));
            try
            {
                // The right password is expected to succeed. The wrong password for the same user
                // is expected to fail.
                Assert.True(LogInAs(name, "ann-pw").IsOk);
                Assert.False(LogInAs(name, "wrong").IsOk);
            }
            finally
            {
                // LogInAs leaves the data service logged in as the new user. Restoring the admin
                // here matters because the second dialog below needs the admin's session and
                // rules.
                LogBackIn();
            }

            // Disabled, the user can no longer log in; deleted, the user is gone from the list.
            _f.AnswerYes = true;
            // The users screen is opened a second time, so its list is loaded fresh and includes
            // the user saved above.
            WhileOpen<ViewBase>(view =>
            {
                var list = (UsersParentViewModel)Find<IListMaintParentUserControl>(view).GetSourceViewModel();
                var editor = (UsersChildViewModel)Find<IListMaintChildUserControl>(view).GetSourceViewModel();
                // Exactly one row must carry the unique name. Single throws otherwise.
                var user = list.RecordList.Single(u => u.UserName == name);
                // Stands in for a grid selection. EditRecord and DeleteRecord act on the records
                // passed here.
                list.ListSelectionChanged(new System.Collections.Generic.List<IDto> { user });
                list.EditRecord();
                // Clears the active flag on the edited record. The save below stores the user as
                // disabled.
                editor.RecordToEdit.IsActive = false;
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
                // The login attempt runs while the dialog is still open. The finally block
                // restores the admin before the delete, which then runs under the admin's session.
                try { Assert.False(LogInAs(name, "ann-pw").IsOk, "a disabled user logged in"); }
                finally { LogBackIn(); }

                // The user is selected again before the delete. AnswerYes, raised before this
                // dialog opened, answers the delete question.
                list.ListSelectionChanged(new System.Collections.Generic.List<IDto> { user });
                list.DeleteRecord();
            }, () => ViewSvc.OpenDialog(ExportKeys.MaintainUsers, null));
            // A count of "0" shows the row is gone from the table, not just from the screen's
            // list.
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.user_sec WHERE username = '{name}'"));
        }

        /// <summary>
        /// Builds a security group that denies the members-list rule, then logs in as a user of
        /// that group. It checks that the Members tab and the member list check are refused while
        /// the groups list stays allowed.
        /// </summary>
        [Fact]
        public void SecurityGroup_ARuleDeniedToTheGroupKeepsTheMembersAreaFromItsUsers()
        {
            var name = Unique("Volunteers");
            WhileOpen<ViewBase>(view =>
            {
                var list = (SecurityGroupParentViewModel)Find<IListMaintParentUserControl>(view).GetSourceViewModel();
                var editor = (SecurityGroupChildViewModel)Find<IListMaintChildUserControl>(view).GetSourceViewModel();
                list.AddRecord();
                editor.RecordToEdit.GroupName = name;
                // The rules grid is looked up inside the group editor's own control, not anywhere
                // in the view.
                var rules = Find<MtGrid>(Find<SecurityGroupChildUserControl>(view));
                // nameof gives the enum member's name as a string, which is compared with each
                // row's Keyword. Exactly one row must match, and it becomes the selected row.
                rules.Rows.Single(r => ((SecurityGroupRulesDto)r.DataBoundItem).Keyword == nameof(SecurityKey.WIN_MEM_LIST)).IsSelected = true;
                // Sets the allowed flag to false on the rule rows selected in the grid, which here
                // is the one row chosen above.
                editor.SetRuleAllowed(false);
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
            }, () => ViewSvc.OpenDialog(ExportKeys.MaintainSecurityGroups, null));

            // The new group's id is read back by its unique name. That id is what ties the user
            // below to the group.
            var groupId = int.Parse(_f.Sql($"SELECT id FROM {MariaDbFixture.DatabaseFolder}.lst_security_group WHERE group_name = '{name}'"));
            // The user is written straight through the data service, with a hash made from the
            // password. This skips the users screen, which the previous test already covers.
            var user = new UserSecDto { UserName = Unique("vol").Replace(" ", ""), SecGroupId = groupId, IsActive = true, UpdatedDate = DateTime.Now, CreatedDate = DateTime.Now,
                Userpass = PasswordHashingService.CreateHash(SecureStringService.ConvertToSecureString("vol-pw")) };
            Assert.True(_f.DataSvc.Update(user).IsOk);
            try
            {
                Assert.True(LogInAs(user.UserName, "vol-pw").IsOk);
                // Makes the security service read the rules of the user now logged in. Without
                // this call it would still answer with the admin's rules.
                _f.SvcPkg.SecuritySvc.ReloadRules();

                // The Members tab and the Home tab's member list button refuse the user; the
                // Groups tab does not.
                new TabMemberSettings(_f.SvcPkg.SecuritySvc, new RibbonTab()).ClickAction();
                Assert.Contains("Your security settings do not allow you to perform this action.", _f.Shown);
                // Denial is checked for the members list only. The groups list staying allowed
                // shows that the group's other rules were left as they were.
                Assert.False(_f.SvcPkg.SecuritySvc.CheckAllowed(SecurityKey.MemberListAccess));
                Assert.True(_f.SvcPkg.SecuritySvc.CheckAllowed(SecurityKey.GroupListAccess));

                // The user's own security settings show the rule denied.
                WhileOpen<ViewBase>(view =>
                {
                    // Reads the rule rows of the user's own security display through the grid's
                    // bound items.
                    var rules = Find<MtGrid>(view).Rows.Select(r => (UserSecurityRulesDto)r.DataBoundItem).ToList();
                    Assert.False(rules.Single(r => r.Keyword == nameof(SecurityKey.WIN_MEM_LIST)).IsAllowed);
                    Assert.True(rules.Single(r => r.Keyword == nameof(SecurityKey.WIN_GROUP_LIST)).IsAllowed);
                }, () => ViewSvc.OpenDialog(ExportKeys.SecurityGroupDisplay, null));
            }
            finally
            {
                // Restores the admin and the admin's rules whether or not the checks above passed.
                LogBackIn();
            }
        }

        /// <summary>
        /// Checks the active users list and the event log. It ends by clearing the whole event log,
        /// so no entry from earlier tests survives it.
        /// </summary>
        [Fact]
        public void ActiveUsersAndEventLog_ListWhoIsLoggedInAndWhatWasLogged()
        {
            WhileOpen<ViewBase>(view =>
            {
                // SourceVmOf reads the control's non-public SourceVm property, because this
                // screen's view model is not reached through a public accessor here.
                var users = (ActiveUsersViewModel)SourceVmOf(Find<ActiveUsersUserControl>(view));
                // The constructor's login makes the fixture's admin an active user.
                Assert.Contains(users.ActiveUserList, u => u.UserName == MariaDbFixture.AdminUser);
            }, () => ViewSvc.OpenDialog("ActiveUsersView", null));

            // Both texts start with the same words but get different suffixes. The one written
            // second is the newest entry in the log.
            var text = Unique("Opened the lists");
            var deleted = Unique("Opened the lists");
            // Entries are written through the data command rather than by using the client, so
            // their text is known exactly.
            Assert.True(_f.DataSvc.Command(new WriteEventLogCommand(EventLogArea.List, EventLogAction.OpenForm, text)).IsOk);
            Assert.True(_f.DataSvc.Command(new WriteEventLogCommand(EventLogArea.List, EventLogAction.OpenForm, deleted)).IsOk);
            _f.AnswerYes = true;
            WhileOpen<ViewBase>(view =>
            {
                var log = (EventLogViewModel)SourceVmOf(Find<EventLogUserControl>(view));
                // Each entry carries the user name of the session that wrote it, which is the
                // admin here.
                Assert.Contains(log.EventData, e => e.LogText == text && e.UserName == MariaDbFixture.AdminUser);
                // The newest entry, highlighted as the log opens, deleted with the list's delete button.
                var grid = Find<RadGridView>(view);
                // Assert.Single requires exactly one selected row, and it must be the entry
                // written last.
                Assert.Equal(deleted, ((EventLogDto)Assert.Single(grid.SelectedRows).DataBoundItem).LogText);
                // Emptied so that the only message expected after the delete is its confirmation
                // question.
                _f.Shown.Clear();
                Find<ListDeleteButton>(view).PerformClick();
                // Waits until the entry has left the view model's list, or until a second message
                // appears, which stops the wait early if something goes wrong.
                ClientFixture.WaitFor(() => log.EventData.All(e => e.LogText != deleted) || _f.Shown.Count > 1, 20);
                // Exactly one message, the delete question, which AnswerYes answered yes.
                Assert.Equal(new[] { "This record will be permanently deleted." }, _f.Shown);
                // The entry is gone from the table as well as from the grid.
                Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.sys_event_logs WHERE log_text = '{deleted}'"));
                // ClearLog empties the list in the view model. The check after the dialog closes
                // shows it also empties the table.
                log.ClearLog();
                Assert.Empty(log.EventData);
            }, () => ViewSvc.OpenDialog(ExportKeys.EventLog, null));

            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.sys_event_logs"));
        }

        /// <summary>
        /// Marks a user as logged in from another address, then makes the database refuse every
        /// update to user_sec. Disconnecting that user then fails, and the failure is shown.
        /// </summary>
        [Fact]
        public void ActiveUsers_ADisconnectTheServerRefuses_KeepsTheSessionListed()
        {
            var db = MariaDbFixture.DatabaseFolder;
            // Written straight to the database with group id 1 and a hashed password. The row is
            // only needed so it can appear in the active users list.
            var user = new UserSecDto { UserName = Unique("desk").Replace(" ", ""), SecGroupId = 1, IsActive = true, UpdatedDate = DateTime.Now, CreatedDate = DateTime.Now,
                Userpass = PasswordHashingService.CreateHash(SecureStringService.ConvertToSecureString("desk-pw")) };
            Assert.True(_f.DataSvc.Update(user).IsOk);
            // Setting login_ind to 'Y' and an address is what makes the row count as an active
            // session for the list loaded next.
            _f.Sql($"UPDATE {db}.user_sec SET login_ind = 'Y', login_address = 'desk-2' WHERE id = {user.UserSecId}");
            // The view model is built and initialised by the fixture without opening its dialog.
            // Its list is read after the SQL above, so it contains the new session.
            var users = _f.Init(new ActiveUsersViewModel(_f.SvcPkg));
            users.SelectedRecord = users.ActiveUserList.Single(u => u.Id == user.UserSecId);
            // Answers the disconnect question yes, so the call below reaches the database write.
            _f.AnswerYes = true;
            // The server turns the write down, as it does when its disk is full.
            _f.Sql($"CREATE TRIGGER {db}.refuse_write BEFORE UPDATE ON {db}.user_sec FOR EACH ROW SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The write was refused.'");
            try
            {
                // DisconnectUser reports false when its write is refused.
                Assert.False(users.DisconnectUser());
            }
            finally
            {
                // The trigger is dropped before the clean-up update, because the trigger would
                // refuse that update too.
                _f.Sql($"DROP TRIGGER {db}.refuse_write");
                // Puts the row back to logged out, so later active-user lists do not show it.
                _f.Sql($"UPDATE {db}.user_sec SET login_ind = 'N', login_address = NULL WHERE id = {user.UserSecId}");
            }
            // The refused session stays in the list instead of being removed as if the disconnect
            // had worked.
            Assert.Contains(users.ActiveUserList, u => u.Id == user.UserSecId);
            // The server's own message text reaches the messages the client showed.
            Assert.Contains(_f.Shown, m => m.Contains("The write was refused."));
        }

        /// <summary>
        /// Builds a security service on a data service whose every call throws. Initialize must
        /// then report failure and show the error.
        /// </summary>
        [Fact]
        public void Security_RulesThatFailToLoad_AreNotReportedAsLoaded()
        {
            // GetTransparentProxy returns an object that implements IDataService and routes every
            // call to the proxy's Invoke.
            var security = new SecurityService(MefService.GetExportedValue<IExceptionService>(), (IDataService)new UnreachableDataService().GetTransparentProxy());
            try
            {
                // The failed rule load has to come back as a failed result rather than an empty
                // set of rules that counts as loaded.
                Assert.False(security.Initialize().IsOk);
            }
            finally
            {
                // Removes whatever this throwaway service registered with the shared Messenger, so
                // it does not react to messages sent by later tests.
                Messenger.Default.Unregister(security);
            }
            // The exception's message from the proxy is what the client shows.
            Assert.Contains(_f.Shown, m => m.Contains("The server has gone away."));
        }

        /// <summary>
        /// Selects every list node in the Lists screen's tree in turn. Each one must show a list
        /// and an editor, and no message may appear.
        /// </summary>
        [Fact]
        public void Lists_EveryListOfTheTreeOpensItsEditor()
        {
            WhileOpen<ViewBase>(view =>
            {
                var tree = Find<RadTreeView>(view);
                // Nodes flattens the whole tree. Category nodes are skipped by their bound
                // definition, so only real lists remain.
                var lists = Nodes(tree.Nodes).Where(n => !((SystemListDefinitionDto)n.DataBoundItem).IsCategory).ToList();
                // A lower bound on the number of lists, so a tree that failed to fill does not
                // pass with nothing to check.
                Assert.True(lists.Count >= 25, lists.Count + " lists");
                foreach (var node in lists)
                {
                    // Selecting a node is what makes the screen show that list's controls.
                    tree.SelectedNode = node;
                    // Shown only finds visible controls, because editors of earlier lists stay in
                    // the screen. The node's text names the list that failed.
                    Assert.True(Shown<IListMaintParentUserControl>(view) != null && Shown<IListMaintChildUserControl>(view) != null, node.Text);
                    // Any message shown while a list opens fails the test for that list.
                    Assert.True(_f.Shown.Count == 0, node.Text + ": " + string.Join("\n", _f.Shown));
                }
            }, () => ViewSvc.OpenDialog(ExportKeys.SystemLists, null));
        }

        /// <summary>
        /// Adds an occupation, shows that saving an empty name is refused with a validation
        /// message, renames the occupation, then deletes it.
        /// </summary>
        [Fact]
        public void Lists_AddEditAndDeleteAnEntry_AnEmptyNameIsRefused()
        {
            var name = Unique("Nurse");
            WhileOpen<ViewBase>(view =>
            {
                var list = OpenList<OccupationListDto>(view, "Occupations");
                // The editor view model for the occupations list is the generic child view model
                // typed on the occupation DTO.
                var editor = (MtListMaintChildViewModel<OccupationListDto>)Shown<IListMaintChildUserControl>(view).GetSourceViewModel();
                var save = Find<SaveCloseUserControl>(view).btnSave;

                list.AddRecord();
                editor.RecordToEdit.OccupationName = name;
                save.PerformClick();
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
                // The saved record is taken from the refreshed list. Its OccupationId is what the
                // later SQL checks use.
                var saved = list.RecordList.Single(o => o.OccupationName == name);

                list.ListSelectionChanged(new System.Collections.Generic.List<IDto> { saved });
                list.EditRecord();
                // An empty name must fail validation when saved.
                editor.RecordToEdit.OccupationName = "";
                save.PerformClick();
                // Still in edit mode means the save was refused.
                Assert.True(editor.IsEditMode, "saved with an empty name");
                // The message is read from the ErrorProvider the editor's validation service sets
                // beside the failing field.
                Assert.Contains("Please enter a value.", ValidationErrors((MtUserControlBase)Shown<IListMaintChildUserControl>(view)));

                editor.RecordToEdit.OccupationName = name + " RN";
                save.PerformClick();
                // The renamed value is read from the row by id, so it is the same record that was
                // updated, not a new one.
                Assert.Equal(name + " RN", _f.Sql($"SELECT occupation_name FROM {MariaDbFixture.DatabaseFolder}.lst_occupation WHERE id = {saved.OccupationId}"));

                _f.AnswerYes = true;
                list.ListSelectionChanged(new System.Collections.Generic.List<IDto> { saved });
                list.DeleteRecord();
                // The list no longer holds the same DTO instance that was deleted.
                Assert.DoesNotContain(saved, list.RecordList);
            }, () => ViewSvc.OpenDialog(ExportKeys.SystemLists, null));

            // LIKE with the unique name as prefix matches both the original and the renamed name.
            // "0" shows neither remains.
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.lst_occupation WHERE occupation_name LIKE '{name}%'"));
        }

        /// <summary>
        /// Checks that the occupations grid draws an empty box for an entry that is not the default
        /// and a ticked box for the default entry. It does this by counting dark pixels in the cell
        /// images.
        /// </summary>
        [Fact]
        public void Lists_TheDefaultColumnShowsEachEntrysYesOrNo()
        {
            // Saved without setting IsDefault, so its Default cell shows the No image.
            var plain = new OccupationListDto { OccupationName = Unique("Baker") };
            Assert.True(_f.DataSvc.Update(plain).IsOk);
            WhileOpen<ViewBase>(view =>
            {
                var list = OpenList<OccupationListDto>(view, "Occupations");
                // The grid is looked up inside the visible list control, because the Lists screen
                // keeps controls of lists it showed before.
                var grid = Find<MtGrid>((Control)Shown<IListMaintParentUserControl>(view));
                // The dark pixels of the Default cell of an entry's row.
                int Ink(Func<OccupationListDto, bool> entry)
                {
                    // Exactly one row must match. For the IsDefault case, this means the
                    // occupations list must hold exactly one default entry.
                    var row = grid.Rows.Single(r => entry((OccupationListDto)r.DataBoundItem));
                    // The Default cell's value is read from the inner grid at the same row index,
                    // as the image the cell shows.
                    var image = (System.Drawing.Bitmap)grid.InnerGrid.Rows[row.Index].Cells[grid.Columns["IsDefault"].Index].Value;
                    // Counts pixels whose brightness is under 0.5. A missing image counts as zero.
                    // For a 16 by 16 image, i runs from 0 to 255; i = 37 gives x = 37 % 16 = 5 and
                    // y = 37 / 16 = 2.
                    return image == null ? 0 : Enumerable.Range(0, image.Width * image.Height).Count(i => image.GetPixel(i % image.Width, i / image.Width).GetBrightness() < 0.5);
                }
                var no = Ink(o => o.OccupationId == plain.OccupationId);
                // A No must still draw its box, so some pixels are dark.
                Assert.True(no > 0, "the box of a No is not drawn");
                // The tick adds dark pixels, so the default entry must count more than the plain
                // one.
                Assert.True(Ink(o => o.IsDefault) > no, "a Yes is not ticked");
            }, () => ViewSvc.OpenDialog(ExportKeys.SystemLists, null));
        }

        /// <summary>
        /// Defines a text custom field for members with two list options, then checks the stored
        /// options and that the field has a column slot to itself.
        /// </summary>
        [Fact]
        public void CustomFields_AListFieldIsDefinedWithItsOptionsInItsOwnSlot()
        {
            var name = Unique("Shirt size");
            WhileOpen<ViewBase>(view =>
            {
                var list = OpenList<CustomFieldDefinitionDto>(view, "Member Custom Fields");
                var editor = (CustomFieldDefinitionChildViewModel)Shown<IListMaintChildUserControl>(view).GetSourceViewModel();
                list.AddRecord();
                editor.RecordToEdit.CustomFieldName = name;
                // The field type is picked by its display name, Text.
                editor.SelectedFieldDataType = editor.FieldDataTypeList.Single(t => t.DataTypeName == "Text");
                // The criteria type is picked by id from the editor's own list. Single throws if
                // that id is not in the list.
                editor.SelectedFieldCriteriaType = editor.FieldCriteriaTypeList.Single(t => t.CriteriaTypeId == 1000);
                editor.RecordToEdit.FieldSizeLimit = 20;
                // ModifyOptionListValues opens the options dialog modally, and it is handled by a
                // nested WhileOpen.
                WhileOpen<ViewBase>(optionsView =>
                {
                    var options = (CustomFieldOptionParentViewModel)Find<IListMaintParentUserControl>(optionsView).GetSourceViewModel();
                    var option = (CustomFieldOptionChildViewModel)Find<IListMaintChildUserControl>(optionsView).GetSourceViewModel();
                    // Each value gets its own add and save. The editor must leave edit mode after
                    // each one before the next is added.
                    foreach (var value in new[] { "Small", "Large" })
                    {
                        options.AddRecord();
                        option.TextValue = value;
                        Find<SaveCloseUserControl>(optionsView).btnSave.PerformClick();
                        Assert.False(option.IsEditMode, string.Join("\n", _f.Shown));
                    }
                }, editor.ModifyOptionListValues);
                // Saves the field definition after the options dialog has closed.
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown));
            }, () => ViewSvc.OpenDialog(ExportKeys.SystemLists, null));

            var db = MariaDbFixture.DatabaseFolder;
            // Finds the new definition by its unique display name, together with the record usage
            // the query names.
            var id = _f.Sql($"SELECT id FROM {db}.lst_custom_field_definition WHERE display_name = '{name}' AND record_usage_id = 1");
            // GROUP_CONCAT with ORDER BY joins the option values sorted, using MariaDB's default
            // comma separator. Small and Large therefore come out as "Large,Small".
            Assert.Equal("Large,Small", _f.Sql($"SELECT GROUP_CONCAT(list_value ORDER BY list_value) FROM {db}.lst_custom_field_option WHERE cf_column_id = {id}"));
            // Each field of the members keeps a slot of its own, named by its cname.
            var slot = _f.Sql($"SELECT cname FROM {db}.lst_custom_field_definition WHERE id = {id}");
            // The slot name is cf_value_ followed by exactly two digits.
            Assert.Matches("^cf_value_[0-9]{2}$", slot);
            // Exactly one definition of the same usage holds that slot, so the new field did not
            // take a slot already in use.
            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {db}.lst_custom_field_definition WHERE record_usage_id = 1 AND cname = '{slot}'"));
        }

        /// <summary>
        /// Generates five preloaded member ids from a random start through the Preloaded Member IDs
        /// list. It checks they are stored, then deletes them.
        /// </summary>
        [Fact]
        public void MemberIds_ARangeGeneratedFromTheListIsPreloaded()
        {
            // Random.Next excludes its upper bound, so start is between 50000 and 89999. For start
            // = 61234, the range is 61234 to 61238.
            var start = new Random().Next(50000, 90000);
            WhileOpen<ViewBase>(view =>
            {
                // OpenList returns the generic parent view model. This list's concrete type
                // exposes GenerateIdList.
                var list = (MemberIdParentViewModel)OpenList<PreloadedMemberIdDto>(view, "Preloaded Member IDs");
                // GenerateIdList opens the range dialog modally. The nested check fills the range
                // and saves.
                WhileOpen<ViewBase>(rangeView =>
                {
                    var range = (GenerateMemberIdRangeViewModel)SourceVmOf(Find<GenerateMemberIdRangeUserControl>(rangeView));
                    range.RangeDto.StartingValue = start;
                    // Start plus 4 makes the range inclusive of five ids.
                    range.RangeDto.EndingValue = start + 4;
                    Find<SaveCloseUserControl>(rangeView).btnSave.PerformClick();
                }, list.GenerateIdList);
                // The last id of the range appears in the refreshed list as text.
                Assert.Contains(list.RecordList, i => i.DisplayId == (start + 4).ToString());
            }, () => ViewSvc.OpenDialog(ExportKeys.SystemLists, null));

            // The same WHERE clause is shared by the count and the delete, so both cover exactly
            // the generated range.
            var range = $"FROM {MariaDbFixture.DatabaseFolder}.member_preloaded_id WHERE member_id BETWEEN '{start}' AND '{start + 4}'";
            // "5" shows each id from start to start plus 4 was stored once.
            Assert.Equal("5", _f.Sql("SELECT COUNT(*) " + range));
            // New members would take them first.
            _f.Sql("DELETE " + range);
        }

        /// <summary>
        /// Creates two occupations and a member who uses the second one. Merging them through the
        /// list must move the member to the kept occupation and remove the other.
        /// </summary>
        [Fact]
        public void Lists_MergingTwoEntries_MovesTheirRecordsToTheOneKept()
        {
            var keep = new OccupationListDto { OccupationName = Unique("Teacher") };
            var merged = new OccupationListDto { OccupationName = Unique("Teachr") };
            Assert.True(_f.DataSvc.Update(keep).IsOk);
            Assert.True(_f.DataSvc.Update(merged).IsOk);
            // The member refers to the occupation that will be merged away. Its occupation id is
            // the record that must move.
            var member = new MemberDto { FirstName = "Tess", LastName = Unique("Ng"), StatusId = 1, StartDate = DateTime.Today, OccupationId = merged.OccupationId };
            Assert.True(_f.DataSvc.Update(member).IsOk);

            WhileOpen<ViewBase>(view =>
            {
                var list = OpenList<OccupationListDto>(view, "Occupations");
                // Both occupations are selected together, which is what MergeRecords works from.
                list.ListSelectionChanged(list.RecordList.Where(o => o.OccupationId == keep.OccupationId || o.OccupationId == merged.OccupationId).Cast<IDto>().ToList());
                WhileOpen<ViewBase>(mergeView =>
                {
                    var grid = Find<MtGrid>(mergeView);
                    // The row selected in the merge dialog's grid is the occupation that is kept.
                    grid.Rows.Single(r => ((OccupationListDto)r.DataBoundItem).OccupationId == keep.OccupationId).IsSelected = true;
                    var bar = Find<SaveCloseUserControl>(mergeView);
                    // Save is expected to be enabled once a row is chosen. The message includes
                    // the selection count.
                    Assert.True(bar.btnSave.Enabled, "save disabled " + grid.SelectedRows.Count);
                    bar.btnSave.PerformClick();
                    // The merge dialog must close with OK, not be cancelled.
                    Assert.True(mergeView.DialogResult == DialogResult.OK, "result " + mergeView.DialogResult);
                }, list.MergeRecords);
                // The merged entry has left the list while the screen is still open.
                Assert.DoesNotContain(list.RecordList, o => o.OccupationId == merged.OccupationId);
            }, () => ViewSvc.OpenDialog(ExportKeys.SystemLists, null));

            Assert.Contains("Merge Completed", _f.Shown);
            // The member's occupation id now points at the kept entry.
            Assert.Equal(keep.OccupationId.ToString(), _f.Sql($"SELECT occupation_id FROM {MariaDbFixture.DatabaseFolder}.members WHERE id = {member.MemberId}"));
            // The merged occupation's row is deleted.
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.lst_occupation WHERE id = {merged.OccupationId}"));
        }

        /// <summary>
        /// Saves a new member id prefix in Preferences and checks that the next member id built for
        /// the current user starts with it.
        /// </summary>
        [Fact]
        public void Preferences_AChangedMemberIdPrefixIsKeptAndGivesTheNextMemberId()
        {
            try
            {
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Member id prefix");
                    // The prefix is typed into the one text box of the visible text-preference
                    // editor.
                    Shown<PreferenceTextUserControl>(view).Controls.OfType<RadTextBoxControl>().Single().Text = "MB-";
                    Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                    // No message may appear while saving.
                    Assert.True(_f.Shown.Count == 0, string.Join("\n", _f.Shown));
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));

                Assert.Equal("MB-", _f.DataSvc.GetPreference(Preference.DefaultMembersIdPrefix).PreferenceValue);
                // The next display id is read as the data service builds it for the current user.
                Assert.StartsWith("MB-", _f.DataSvc.Get<DefaultMemberIdDto>(_f.DataSvc.CurrentUserId).NewDisplayId);
            }
            finally
            {
                // Resets the prefix to empty through the data service directly, without the
                // PreferenceSavedMessage the SetPreference helper sends.
                var prefix = _f.DataSvc.GetPreference(Preference.DefaultMembersIdPrefix);
                prefix.PreferenceValue = string.Empty;
                _f.DataSvc.SetPreference(prefix);
            }
        }

        /// <summary>
        /// Sets the dues receipt book and next receipt number in Preferences. It checks that the
        /// next dues receipt gets them while the donations numbering is untouched.
        /// </summary>
        [Fact]
        public void Preferences_TheDuesReceiptBookAndNextNumberAreThoseTheNextDuesReceiptGets()
        {
            var duesHelper = MefService.GetExportedValue<IDuesHelpers>();
            // The donations counter is recorded before the change, so it can be compared
            // afterwards.
            var donations = duesHelper.GetReceiptNumber(PostingAvailabilityType.Donations).NextReceiptId;
            try
            {
                // Any question asked while the receipt editor is used is answered yes.
                _f.AnswerYes = true;
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Receipt book for dues");
                    var editor = Shown<PreferenceReceiptBookNumberUserControl>(view);
                    // A missing editor fails with every message shown as explanation.
                    Assert.True(editor != null, string.Join("\n", _f.Shown));
                    // The editor's controls are found by name anywhere below it. Single requires
                    // exactly one of each.
                    editor.Controls.Find("tbReceiptBook", true).Single().Text = "B7";
                    ((Button)editor.Controls.Find("btnChangeReceiptNbr", true).Single()).PerformClick();
                    editor.Controls.Find("emNextReceiptNbr", true).Single().Text = "50";
                    Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));

                // The next dues posting that makes a receipt, as the posting form makes it on Save.
                var posting = new MemberPostingDto();
                // Fills the posting's receipt number and book the way a dues posting gets them.
                duesHelper.GenerateReceiptNumber(posting, PostingAvailabilityType.Dues);
                // Both values are compared together as a tuple, 50 and "B7".
                Assert.Equal((50, "B7"), (posting.ReceiptNumber, posting.ReceiptBook));
                // The dues change must not move the donations counter.
                Assert.Equal(donations, duesHelper.GetReceiptNumber(PostingAvailabilityType.Donations).NextReceiptId);
            }
            finally
            {
                SetPreference(Preference.DuesCurrentBookNbr, string.Empty);
            }
        }

        /// <summary>
        /// Picks an option in three date editors and a database in the auto-login editor, saving
        /// each. It checks that Cancel shows the saved database again, then checks the stored
        /// values and the login settings.
        /// </summary>
        [Fact]
        public void Preferences_TheDateAndAutoLoginEditorsEnableSaveAndTheirChoiceIsStored()
        {
            // The current auto-login profile is kept so the finally block can put it back.
            var autoProfile = _f.DataSvc.Get<LoginDto>().AutoProfileName;
            try
            {
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    var save = Find<SaveCloseUserControl>(view).btnSave;
                    // Selects the preference node, then picks the first item of the visible combo
                    // box with the given name that satisfies the test. Save must be enabled before
                    // it is clicked. First throws if no item matches.
                    void Choose(string preference, string listName, Func<string, bool> item)
                    {
                        tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == preference);
                        var list = FindAll<ComboBox>(view).Single(c => c.Visible && c.Name == listName);
                        list.SelectedIndex = Enumerable.Range(0, list.Items.Count).First(i => item(list.GetItemText(list.Items[i])));
                        Assert.True(save.Enabled, preference + "\n" + string.Join("\n", _f.Shown));
                        save.PerformClick();
                    }
                    Choose("New end date after a dues posting", "ddOption", t => t == "Add a number of months to the End Date");
                    Choose("Default start date", "ddOption", t => t == "Current Date");
                    Choose("Default end date", "ddOption", t => t == "Add a number of months to the Start Date");
                    Choose("Log in automatically", "ddDatabase", t => t.Contains(MariaDbFixture.DatabaseFolder));
                    // Cancel after the Save shows the saved profile again.
                    var database = FindAll<ComboBox>(view).Single(c => c.Visible && c.Name == "ddDatabase");
                    database.SelectedIndex = 0;
                    Find<SaveCloseUserControl>(view).btnCancel.PerformClick();
                    Assert.Contains(MariaDbFixture.DatabaseFolder, database.Text);
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));

                // StoredPreferences joins the three stored values in id order, separated by
                // spaces.
                Assert.Equal("ADD0|B NOW ADD0", StoredPreferences(605, 902, 903));
                // The auto-login choice is stored in the login settings, not in the preference
                // table.
                Assert.Equal(MariaDbFixture.DatabaseFolder, _f.DataSvc.Get<LoginDto>().AutoProfileName);
            }
            finally
            {
                // Each date preference is reset to null, and the login settings get their earlier
                // profile back.
                SetPreference(Preference.PmtDefaultEndDate, null);
                SetPreference(Preference.DefaultStartDate, null);
                SetPreference(Preference.DefaultEndDate, null);
                var login = _f.DataSvc.Get<LoginDto>();
                login.AutoProfileName = autoProfile;
                _f.DataSvc.Update(login);
            }
        }

        /// <summary>
        /// Sets the default start date to a specific day and month and the default end date to a
        /// month count. It checks the spin control's layout and the stored codes.
        /// </summary>
        [Fact]
        public void Preferences_TheDefaultDateEditorsShowTheDayMonthListsAndTheMonthCountTheirOptionAsksFor()
        {
            try
            {
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    var save = Find<SaveCloseUserControl>(view).btnSave;
                    // Unlike the previous test's helper, this one only picks the item. The node is
                    // chosen and the save is clicked separately.
                    void Choose(string listName, string item)
                    {
                        var list = FindAll<ComboBox>(view).Single(c => c.Visible && c.Name == listName);
                        list.SelectedIndex = Enumerable.Range(0, list.Items.Count).First(i => list.GetItemText(list.Items[i]) == item);
                    }
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Default start date");
                    Choose("ddOption", "Specific Day and Month");
                    Choose("ddDay", "15");
                    Choose("ddMonth", "March");
                    save.PerformClick();
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Default end date");
                    Choose("ddOption", "Add a number of months to the Start Date");
                    // The visible spin control is the month count that the chosen option asks for.
                    var count = FindAll<MtSpinControl>(view).Single(c => c.Visible);
                    count.Value = 14;
                    // The number shows beside the up-down buttons, not under them.
                    var number = count.Controls.OfType<TextBox>().Single();
                    // The text box's right edge must not pass the left edge of the control's other
                    // child. Single requires the spin control to have exactly two children.
                    Assert.True(number.Right <= count.Controls.Cast<Control>().Single(c => c != number).Left);
                    save.PerformClick();
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));

                // Day 15 and March are stored as DDMM1503, and 14 months as ADD14, joined in id
                // order.
                Assert.Equal("DDMM1503 ADD14", StoredPreferences(902, 903));
            }
            finally
            {
                SetPreference(Preference.DefaultStartDate, null);
                SetPreference(Preference.DefaultEndDate, null);
            }
        }

        /// <summary>
        /// Stores a dues end date of 31 April directly, then checks that no end date is suggested
        /// and that the editor shows "(None)".
        /// </summary>
        [Fact]
        public void Preferences_ADuesEndDateOnADayItsMonthLacks_SuggestsNoDate_AndItsEditorShowsNone()
        {
            try
            {
                // 31 April, which the day and month lists let be chosen.
                SetPreference(Preference.IncrementEndDate, "DDMM3104|B");
                // The suggestion comes back null, not a shifted or invalid date.
                Assert.Null(new prironor.Shared.Helpers.DuesHelpers(_f.DataSvc).GetSuggestedEndDate(new DateTime(2030, 1, 1), "D"));
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "New end date after a dues posting");
                    // The editor cannot show the stored option, so its option list shows "(None)".
                    Assert.Equal("(None)", FindAll<ComboBox>(view).Single(c => c.Visible && c.Name == "ddOption").Text);
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));
            }
            finally
            {
                SetPreference(Preference.IncrementEndDate, null);
            }
        }

        /// <summary>
        /// Deletes the stored row of one preference. It then checks that the first save creates the
        /// row, Cancel returns to the saved value, and the next save updates that same row.
        /// </summary>
        [Fact]
        public void Preferences_CancelAfterASavePutsBackTheSavedValue_AndTheNextSaveUpdatesItsRow()
        {
            // A preference never saved before has no row of its own yet.
            _f.Sql($"DELETE FROM {MariaDbFixture.DatabaseFolder}.sys_user_preference WHERE preference_id = 903");
            // Reloads the cached preferences, so the client no longer holds the deleted value.
            _f.DataSvc.RefreshAllPreferences();
            try
            {
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    var buttons = Find<SaveCloseUserControl>(view);
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Default end date");
                    var option = FindAll<ComboBox>(view).Single(c => c.Visible && c.Name == "ddOption");
                    option.SelectedIndex = Enumerable.Range(0, option.Items.Count).First(i => option.GetItemText(option.Items[i]) == "Add a number of months to the Start Date");
                    // The first save of this preference writes its row, with a month count of 0.
                    buttons.btnSave.PerformClick();
                    var count = FindAll<MtSpinControl>(view).Single(c => c.Visible);
                    count.Value = 12;
                    buttons.btnCancel.PerformClick();
                    // Cancel puts the spin control back to 0, the saved count, not the 12 just
                    // typed.
                    Assert.Equal(0, count.Value);
                    // The stored value is still ADD0 after the cancel.
                    Assert.Equal("ADD0", _f.DataSvc.GetPreference(Preference.DefaultEndDate).PreferenceValue);
                    count.Value = 12;
                    buttons.btnSave.PerformClick();
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));

                // GROUP_CONCAT joins every row of that id. A single "ADD12" shows the save updated
                // the existing row rather than adding a second one.
                Assert.Equal("ADD12", StoredPreferences(903));
            }
            finally
            {
                SetPreference(Preference.DefaultEndDate, null);
            }
        }

        /// <summary>
        /// Clears three text preferences, then moves through four text-preference nodes. Each must
        /// become the selection, and no message may appear.
        /// </summary>
        [Fact]
        public void Preferences_AnUnsetTextPreferenceIsNoChangeToSave()
        {
            SetPreference(Preference.ReportTagLine, null);
            SetPreference(Preference.ReportReturnAddr, null);
            SetPreference(Preference.DefaultBrowser, null);
            WhileOpen<ViewBase>(view =>
            {
                var tree = Find<RadTreeView>(view);
                foreach (var name in new[] { "Tag line", "Return address", "Web browser", "Member id prefix" })
                {
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == name);
                    // The move to each node is taken, not held back by the editor just left.
                    Assert.Equal(name, tree.SelectedNode.Text);
                }
                // No save question or error appeared while moving between editors.
                Assert.True(_f.Shown.Count == 0, string.Join("\n", _f.Shown));
            }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));
        }

        /// <summary>
        /// Saves the second name format, changes it, cancels, and moves away and back. The saved
        /// option must reappear each time, and the stored value must be used by the name helper.
        /// </summary>
        [Fact]
        public void Preferences_AnOptionPickedIsSavedInItsRowAndUsed_AndCancelShowsTheSavedOption()
        {
            try
            {
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    var buttons = Find<SaveCloseUserControl>(view);
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Name format");
                    var list = FindAll<MtComboBox>(Shown<PreferenceComboBoxUserControl>(view)).Single();
                    // Index 1 is the second option, which is stored as "2".
                    list.SelectedIndex = 1;
                    // The button reads Cancel while a change is pending.
                    Assert.Equal("Cancel", buttons.btnCancel.Text);
                    buttons.btnSave.PerformClick();
                    list.SelectedIndex = 0;
                    buttons.btnCancel.PerformClick();
                    // After Cancel, the combo box shows the text of the option that was saved.
                    Assert.Equal("First M. Last", list.Text);
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Photo storage");
                    // Going to another node and back reloads the editor from the saved value.
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Name format");
                    Assert.Equal("First M. Last", list.Text);
                    Assert.True(_f.Shown.Count == 0, string.Join("\n", _f.Shown));
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));

                Assert.Equal("2", StoredPreferences(915));
                // The name helper formats a member with the stored option.
                Assert.Equal("John A Smith", MefService.GetExportedValue<INameHelper>().GetName(new MemberDto { FirstName = "John", MiddleName = "A", LastName = "Smith" }));
            }
            finally
            {
                // Puts back the value "1".
                SetPreference(Preference.MembersNameFormat, "1");
            }
        }

        /// <summary>
        /// Saves the yes/no toggle as on, turns it off, and cancels. The toggle must show on again,
        /// and "Y" must be stored.
        /// </summary>
        [Fact]
        public void Preferences_CancelAfterAYesNoSaveShowsTheSavedValue()
        {
            try
            {
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    var buttons = Find<SaveCloseUserControl>(view);
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Save members automatically");
                    var toggle = FindAll<MtToggle>(Shown<PreferenceToggleUserControl>(view)).Single();
                    toggle.Value = true;
                    buttons.btnSave.PerformClick();
                    toggle.Value = false;
                    buttons.btnCancel.PerformClick();
                    Assert.True(toggle.Value);
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));

                Assert.Equal("Y", StoredPreferences(918));
            }
            finally
            {
                SetPreference(Preference.MembersAutoSave, "N");
            }
        }

        /// <summary>
        /// Works the update-check editor through cancels and saves, checks the stored days and
        /// switches, then checks when the login's update check is due.
        /// </summary>
        [Fact]
        public void Preferences_CheckForUpdatesStoresItsDaysAndSwitches_CancelAndReopeningShowThemAgainAndTheLoginCheckReadsTheDays()
        {
            try
            {
                WhileOpen<ViewBase>(view =>
                {
                    var tree = Find<RadTreeView>(view);
                    var node = Nodes(tree.Nodes).Single(n => n.Text == "Check for updates");
                    tree.SelectedNode = node;
                    var editor = Shown<PreferenceUpdateCheckUserControl>(view);
                    var buttons = Find<SaveCloseUserControl>(view);
                    var days = FindAll<MtSpinControl>(editor).Single();
                    // Enter sets the day count and every toggle in the editor to the same state.
                    void Enter(int value, bool on) { days.Value = value; FindAll<MtToggle>(editor).ForEach(t => t.Value = on); }
                    // Shows checks the day count and that every toggle is in the given state.
                    void Shows(decimal value, bool on) { Assert.Equal(value, days.Value); Assert.All(FindAll<MtToggle>(editor), t => Assert.Equal(on, t.Value)); }
                    // Cancel after a change, before and after a Save, shows the stored days and switches again.
                    var storedDays = days.Value;
                    // First case: a change before any save. Cancel restores the stored days with
                    // the switches off.
                    Enter(30, true);
                    buttons.btnCancel.PerformClick();
                    Shows(storedDays, false);
                    // Second case: 7 days, switches off, saved. A later change to 30 and on is
                    // cancelled back to 7 and off.
                    Enter(7, false);
                    buttons.btnSave.PerformClick();
                    Enter(30, true);
                    buttons.btnCancel.PerformClick();
                    Shows(7, false);
                    // Third case: 3 days with switches on are saved. Moving away and back must
                    // show them.
                    Enter(3, true);
                    buttons.btnSave.PerformClick();
                    tree.SelectedNode = Nodes(tree.Nodes).Single(n => n.Text == "Update addresses at login");
                    tree.SelectedNode = node;
                    Assert.True(_f.Shown.Count == 0, string.Join("\n", _f.Shown));
                    Shows(3, true);
                }, () => ViewSvc.OpenDialog(ExportKeys.Preferences, null));

                // The day count and both switches, joined in id order.
                Assert.Equal("3 Y Y", StoredPreferences(1303, 1305, 1306));
                // Last checked two days ago: no check is due, and the date stays, so the next day's login checks.
                var twoDaysAgo = DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");
                // Stored through the helper, so the update-check service is told the new date
                // before it is asked.
                SetPreference(Preference.AutoComputerLastChecked, twoDaysAgo);
                // With a 3-day interval, a check 2 days ago is not due. The stored date is left
                // unchanged.
                Assert.False(MefService.GetExportedValue<IUpdateCheckService>().IsUpdateCheckNeeded());
                Assert.Equal(twoDaysAgo, _f.DataSvc.GetPreference(Preference.AutoComputerLastChecked).PreferenceValue);
                // Last checked three days ago: the login's check is due again.
                SetPreference(Preference.AutoComputerLastChecked, DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"));
                // Three days since the last check equals the 3-day interval, so a check is due
                // again.
                Assert.True(MefService.GetExportedValue<IUpdateCheckService>().IsUpdateCheckNeeded());
            }
            finally
            {
                // Resets the days and the minor-builds switch to null, and the automatic check to
                // "N".
                SetPreference(Preference.AutoComputerCheckDays, null);
                SetPreference(Preference.AutoUpdateCheck, "N");
                SetPreference(Preference.MinorBuildsCheck, null);
            }
        }

        /// <summary>
        /// Turns record locking on, locks a member, releases the lock from the locked-records
        /// screen, and checks that the lock row is gone.
        /// </summary>
        [Fact]
        public void LockedRecords_ListsARecordOpenForEditingAndReleasesIt()
        {
            var member = new MemberDto { FirstName = "Lou", LastName = Unique("Locke"), StatusId = 1, StartDate = DateTime.Today };
            Assert.True(_f.DataSvc.Update(member).IsOk);
            var security = _f.SvcPkg.SecuritySvc;
            // Records are locked when a multi-user licence is applied.
            security.SetRecordLocking(true);
            try
            {
                // LockRecord must succeed. The member's last name is passed as the name shown in
                // the list.
                Assert.True(security.LockRecord(WorkspaceTypeEnum.Member, member.MemberId, member.LastName));
                WhileOpen<ViewBase>(view =>
                {
                    var locks = (LockedRecordsViewModel)SourceVmOf(Find<LockedRecordsUserControl>(view));
                    // The lock is found by record id and workspace type. Single requires exactly
                    // one such lock.
                    locks.SelectedRecord = locks.RecordLockList.Single(l => l.RecordId == member.MemberId && l.WorkspaceTypeId == (int)WorkspaceTypeEnum.Member);
                    // The shown record name contains the last name given to LockRecord.
                    Assert.Contains(member.LastName, locks.SelectedRecord.RecordName);
                    // UnlockRecord reports success for the selected lock.
                    Assert.True(locks.UnlockRecord());
                }, () => ViewSvc.OpenDialog(ExportKeys.ViewLockedRecords, null));

                Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.sys_record_lock WHERE record_id = {member.MemberId}"));
            }
            finally
            {
                // Locking is switched back off, so later tests can edit records without locks.
                security.SetRecordLocking(false);
            }
        }

        /// <summary>
        /// Points the help-folder and browser preferences at a temporary folder and a shell script.
        /// It checks the not-found message, then checks the exact address the browser is given once
        /// the topic file exists.
        /// </summary>
        [Fact]
        public void Help_OpensTheTopicInTheHelpFolderOrSaysItIsNotThere()
        {
            // The folder is created under the fixture's database root, so it lives with the test
            // database.
            var folder = Path.Combine(_f.Db.RootDirectory, "help");
            Directory.CreateDirectory(folder);
            var browser = Path.Combine(folder, "browser.sh");
            // The script writes its first argument to opened.txt beside itself. That file is how
            // the test sees what the browser was asked to open.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/opened.txt\"\n");
            // Makes the script executable, so it can be started as the browser.
            MariaDbFixture.Run("chmod", "+x " + browser);
            // The help listener is initialised so the help messages sent below are handled.
            MefService.GetExportedValue<IHelpMessageListenerService>().Initialize();
            try
            {
                SetPreference(Preference.HelpFile, folder);
                SetPreference(Preference.DefaultBrowser, browser);

                // Before any topic file exists, asking for this button's help must show the
                // not-found message.
                Messenger.Default.Send(new ActionViewHelpMessage(nameof(ButtonHelpSettings)));
                Assert.Contains("The requested help topic file could not be found. Please verify the help file path preference.", _f.Shown);

                // The topic file is created, and the next request finds it.
                File.WriteAllText(Path.Combine(folder, "GeneralFunctionality.htm"), "<html></html>");
                _f.Shown.Clear();
                Messenger.Default.Send(new ActionViewHelpMessage(nameof(ButtonHelpSettings)));
                // The browser runs as a separate process, so the test waits for its output file.
                ClientFixture.WaitFor(() => File.Exists(Path.Combine(folder, "opened.txt")), 20);
                Assert.DoesNotContain("The requested help topic file could not be found. Please verify the help file path preference.", _f.Shown);
                Assert.Equal("file://" + folder + "/index.htm?GeneralFunctionality.htm", File.ReadAllText(Path.Combine(folder, "opened.txt")).Trim());
            }
            finally
            {
                // Resets both preferences to empty strings through the helper, telling the
                // services that read them.
                SetPreference(Preference.HelpFile, string.Empty);
                SetPreference(Preference.DefaultBrowser, string.Empty);
            }
        }

        /// <summary>
        /// Clears the active license and checks it, then checks that the license entry screen shows
        /// the registration notice for a missing key.
        /// </summary>
        [Fact]
        public void LicenseNotice_WithNoKeyIsTheUnregisteredNotice()
        {
            var license = MefService.GetExportedValue<ILicenseHelperService>().GetActiveLicense();
            // Clear empties the license object that the check and the notice both read.
            license.Clear();
            MefService.GetExportedValue<ILicenseHelperService>().CheckLicenseAndShowNotice();

            // The notice view model is built and initialised without opening its dialog.
            var notice = _f.Init(new LicenseEntryViewModel(_f.SvcPkg, license));
            Assert.Equal("Registration Notice", notice.TitleText);
            Assert.Contains(license.LicenseNoticeNoLicense, notice.NoticeText);
        }

        /// <summary>
        /// Logs in through the login view model as the login window does, checks the license as the
        /// main window does, and checks the unregistered state in the license info screen.
        /// </summary>
        [Fact]
        public void LicenseInfo_WithNoKeyShowsTheUnregisteredStateTheCheckComputed()
        {
            // Logged in by the login window with no key stored, then checked as the main window does.
            LoginResultMessage loggedIn = null;
            // Registers a handler that stores the first login result, so the test can wait for the
            // login to finish.
            Messenger.Default.Register<LoginResultMessage>(this, m => loggedIn = m);
            var login = _f.Init(new LoginViewModel(_f.SvcPkg, MefService.GetExportedValue<LicenseDto>(), _f.DataSvc.Get<LoginDto>()));
            // The profile of the fixture's database is chosen by its folder. Single requires
            // exactly one such profile.
            login.SelectedDatabaseProfile = login.DatabaseProfileList.Single(p => p.DatabaseFolder == MariaDbFixture.DatabaseFolder);
            login.UserName = MariaDbFixture.AdminUser;
            login.Password = MariaDbFixture.AdminPassword;
            login.Login();
            // The login finishes on its own, so the wait lasts until the result message has
            // arrived.
            ClientFixture.WaitFor(() => loggedIn != null);
            // Drops this test's handler so later login results are not captured by it.
            Messenger.Default.Unregister(this);
            MefService.GetExportedValue<ILicenseHelperService>().CheckLicenseAndShowNotice();

            WhileOpen<ViewBase>(view =>
            {
                // The status box reads Unregistered after the check.
                Assert.Equal("Unregistered", view.Controls.Find("tbLicenseStatus", true).Single().Text);
                // No expiry date is shown when there is no key.
                Assert.Equal(string.Empty, view.Controls.Find("tbExpiryDate", true).Single().Text);
            }, () => ViewSvc.OpenDialog("LicenseInfoView", null));
        }

        #region Helpers

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would.
        /// </summary>
        private static void WhileOpen<TForm>(Action<TForm> check, Action open) where TForm : Form
        {
            // Windows open before the call, such as the main window or an outer dialog in a nested
            // WhileOpen, are recorded so they are never taken for the new window.
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            // open blocks while the modal window runs its own message loop, and that loop raises
            // Application.Idle. This handler is therefore the only point where the test can reach
            // the window while it is shown.
            void OnIdle(object sender, EventArgs e)
            {
                // The first visible window of the type that was not open before the call. It stays
                // null until the window has appeared.
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                // Unsubscribed before check runs. Nested dialogs opened by check raise Idle too,
                // and this handler would otherwise take their window for its own.
                Application.Idle -= OnIdle;
                // An exception is caught rather than thrown inside the Idle event. It is rethrown
                // once open has returned.
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                // Closing the window ends its modal loop, which lets open return.
                form.Close();
            }
            Application.Idle += OnIdle;
            // The handler is also removed when open returns without the window ever appearing.
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            // The check's exception is rethrown with its message, keeping it as the inner
            // exception.
            if (failure != null) throw new Exception(failure.Message, failure);
            // Fails when no new window of the type appeared while open ran.
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        /// <summary>
        /// Chooses a list in the Lists screen's tree as its user does and gives the list's view model.
        /// </summary>
        private static MtListMaintParentViewModel<T> OpenList<T>(Control view, string listName) where T : class, IDto, new()
        {
            // The Lists screen's tree, whose nodes name the lists.
            var tree = Find<RadTreeView>(view);
            // First, not Single, so the first node with that text is chosen when several match.
            tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == listName);
            // The cast throws if the shown list is not of type T.
            return (MtListMaintParentViewModel<T>)Shown<IListMaintParentUserControl>(view).GetSourceViewModel();
        }

        /// <summary>
        /// Lists each node before its children, depth first. For a root A with child B and a
        /// sibling C, the order is A, B, C.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<RadTreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>
        /// Writes a new group through the data service. The same DTO is returned, and callers read
        /// its SecurityGroupId.
        /// </summary>
        private SecurityGroupDto AddGroup(string name)
        {
            var group = new SecurityGroupDto { GroupName = name, UpdatedDate = DateTime.Now };
            Assert.True(_f.DataSvc.Update(group).IsOk);
            return group;
        }

        /// <summary>
        /// Builds a login profile for the fixture's database with the password, sets the user name,
        /// and runs the login command on the fixture's data service. That service then holds this
        /// user's session until LogBackIn.
        /// </summary>
        private IResult LogInAs(string user, string password)
        {
            var profile = _f.Db.Profile(MariaDbFixture.DatabaseFolder, password);
            profile.AppUserName = user;
            return _f.DataSvc.Command(new LoginCommand(profile, null));
        }

        /// <summary>
        /// The fixture's admin again, with the admin's rules.
        /// </summary>
        private void LogBackIn()
        {
            // Logs the admin in again, then reloads the rules. Without the reload, security checks
            // would still use the previous user's rules.
            _f.LogIn();
            _f.SvcPkg.SecuritySvc.ReloadRules();
        }

        /// <summary>
        /// Reads the non-public instance property SourceVm from the control's runtime type by
        /// reflection.
        /// </summary>
        private static object SourceVmOf(Control userControl) =>
            userControl.GetType().GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(userControl);

        /// <summary>
        /// Collects every descendant of type T, depth first, each control before its own children.
        /// The root itself is not included.
        /// </summary>
        private static System.Collections.Generic.List<T> FindAll<T>(Control root) where T : class =>
            root.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(FindAll<T>(c))).ToList();

        /// <summary>
        /// The messages a screen shows beside its fields that fail their validation rules.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<string> ValidationErrors(MtUserControlBase userControl)
        {
            // Reads the private _errorProvider field of the control's validation service. It then
            // returns the non-empty error text set on any control below the user control.
            var errors = (ErrorProvider)typeof(ValidationService).GetField("_errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(userControl.ValidationSvc);
            return FindAll<Control>(userControl).Select(errors.GetError).Where(e => !string.IsNullOrEmpty(e));
        }

        /// <summary>
        /// The control of type T the screen shows (the Lists screen keeps the editors it has shown).
        /// </summary>
        private static T Shown<T>(Control root) where T : class => FindAll<T>(root).FirstOrDefault(c => ((Control)(object)c).Visible);

        /// <summary>The stored values of these preferences, in id order and parted by spaces.</summary>
        private string StoredPreferences(params int[] ids) =>
            _f.Sql($"SELECT GROUP_CONCAT(preference_value ORDER BY preference_id SEPARATOR ' ') FROM {MariaDbFixture.DatabaseFolder}.sys_user_preference WHERE preference_id IN ({string.Join(", ", ids)})");

        /// <summary>
        /// Stores a preference as its editor in Preferences does, telling the services that read it.
        /// </summary>
        private void SetPreference(Preference key, string value)
        {
            // The preference is read through the data service, so the saved object keeps the row
            // the service already holds.
            var preference = _f.DataSvc.GetPreference(key);
            preference.PreferenceValue = value;
            // The save must succeed before listeners are told.
            Assert.True(_f.DataSvc.SetPreference(preference).IsOk);
            // The message is sent with the preference's number as token, which is how listeners
            // for this preference receive the new value.
            Messenger.Default.Send(new PreferenceSavedMessage(preference), (int)key);
        }

        /// <summary>A data service whose every call fails, as one whose server has gone away does.</summary>
        private sealed class UnreachableDataService : System.Runtime.Remoting.Proxies.RealProxy
        {
            /// <summary>
            /// Presents the proxy as an IDataService.
            /// </summary>
            public UnreachableDataService() : base(typeof(IDataService)) { }

            /// <summary>
            /// A ReturnMessage built from an exception makes the transparent proxy throw that
            /// exception to the caller. Every IDataService call therefore fails with the same
            /// message.
            /// </summary>
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg) =>
                new System.Runtime.Remoting.Messaging.ReturnMessage(new InvalidOperationException("The server has gone away."), (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg);
        }

        /// <summary>
        /// Returns the first control of type T in depth-first order, checking each child before its
        /// descendants. The root itself is not checked, and null is returned when nothing matches.
        /// </summary>
        private static T Find<T>(Control root) where T : class
        {
            foreach (Control control in root.Controls)
            {
                // The child is used when it is a T. Otherwise its subtree is searched before
                // moving to the next sibling.
                var found = control as T ?? Find<T>(control);
                if (found != null) return found;
            }
            return null;
        }

        #endregion
    }
}
