/*
 * Drives the Members tab of the Windows Forms client end to end against the fixture's database.
 * Each test opens the tab's list form from MEF, selects grid rows, and then opens record windows
 * and dialogs through the list view model or ribbon messages. It works their controls as a user
 * would and checks the stored rows with SQL. WhileOpen and AnyWindowOpens run test code from
 * Application.Idle inside a modal window's own message loop, Find walks the control tree, and
 * reflection reaches non-public view models and containers. The constructor resets the shared
 * fixture before each test, and Dispose removes the rows the tests leave behind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Client.Common.Views.Workspace;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Client.Members.Views;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Members tab and the member record as the program opens them: the tab's list form from
    /// MEF, its view model's Add, Copy, Edit and Delete, the ribbon's messages for the bulk jobs,
    /// and the dialogs they open, on the fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class MembersTests : IDisposable
    {
        /// <summary>
        /// Schema name put in front of every table in the SQL below, so each query reads and writes
        /// the fixture's database.
        /// </summary>
        private static readonly string Db = MariaDbFixture.DatabaseFolder;
        /// <summary>
        /// The fixture is shared by every test in the "Client" collection, so its state (Shown,
        /// AnswerYes, preferences) carries over from one test to the next unless the constructor
        /// resets it.
        /// </summary>
        private readonly ClientFixture _f;
        /// <summary>
        /// Set by the messenger handler with |=, so once a visible notice has been seen, a later
        /// message with IsVisible false cannot clear it again.
        /// </summary>
        private bool _licenseNotice;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test in the
        /// class.
        /// </summary>
        public MembersTests(ClientFixture fixture)
        {
            _f = fixture;
            // Empties the texts left by an earlier test, so asserts on Shown see only what this
            // test caused.
            _f.Shown.Clear();
            // Questions are declined by default; a test that must confirm something sets AnswerYes
            // just before the click that asks.
            _f.AnswerYes = false;
            // Each test runs logged in, because the record windows and dialogs are opened through
            // the client's services.
            _f.LogIn();
            // With the duplicate check off, an Add whose name matches an existing member saves
            // without the duplicates window; the duplicate test turns it back on for itself.
            SetPreference(Preference.AskForDuplicateWhenSaveCheck, "N");
            // The delete test expects the member and its related rows to be removed outright and
            // the permanent-deletion question to be shown.
            SetPreference(Preference.MemberDeleteMode, "DELETE");
            // Registered with this instance as recipient, so Unregister(this) in Dispose drops it;
            // otherwise the static messenger would keep handlers from earlier test instances
            // alive.
            Messenger.Default.Register<LicenseNoticeMessage>(this, m => _licenseNotice |= m.IsVisible);
        }

        /// <summary>
        /// Runs after each test, pass or fail, so the next test starts with no members and none of
        /// the named lookup rows created here.
        /// </summary>
        public void Dispose()
        {
            // Drops every handler this instance registered, including the license-notice handler
            // and the tab-section listener that one test adds.
            Messenger.Default.Unregister(this);
            _f.DeleteMembers();
            // Only rows whose names start with "Members " are removed, which is the prefix every
            // test here gives to the groups, activities and cities it creates.
            _f.Sql($"DELETE FROM {Db}.clubs WHERE clubname LIKE 'Members %'");
            _f.Sql($"DELETE FROM {Db}.e_activity WHERE act_name LIKE 'Members %'");
            _f.Sql($"DELETE FROM {Db}.lst_city WHERE city_name LIKE 'Members %'");
            // Cleared with no filter, so a rule added by one test cannot post onto the saves of a
            // later test.
            _f.Sql($"DELETE FROM {Db}.lst_status_auto_post");
        }

        [Fact]
        public void Add_SavesTheMemberWithAddressStatusHistoryAndTheStatusNewRecordPosting()
        {
            // A status 1 rule for the new record: saving the member with status 1 should write a
            // posting that carries this comment, which the test reads at the end.
            _f.Sql($"INSERT INTO {Db}.lst_status_auto_post (status_id, autopost_type_id, posting_type_id, amount, comments) VALUES (1, 4, 1, 25, 'Joining fee')");
            // The finally removes the rule even when an assert fails, before Dispose runs.
            try
            {
                // Disposing the tab disposes its list form, so the next OpenTab starts from a
                // fresh form.
                using (var tab = OpenTab())
                {
                    // AddRecord shows the record window modally; the lambda runs while it is on
                    // screen, and WhileOpen closes it afterwards if the save has not already done
                    // so.
                    WhileOpen<MemberRecordView>(view =>
                    {
                        // The names are set on the window's data container, while the address is
                        // typed into its text box.
                        var data = DataOf(view);
                        data.GeneralData.FirstName = "Nora";
                        data.GeneralData.LastName = "Quill";
                        data.GeneralData.Email = "nora@example.org";
                        Find<TextBox>(view, "tbAddress").Text = "3 Mill Lane";
                        Save(view);
                    }, tab.Vm.AddRecord);

                    // Sql returns null when there is no row, so a failed save shows up here, and
                    // the message lists every text the program showed.
                    var id = _f.Sql($"SELECT id FROM {Db}.members WHERE lname = 'Quill'");
                    Assert.True(id != null, string.Join("\n", _f.Shown));
                    // Reads the current address row for the record id and workspace type used
                    // throughout these tests.
                    Assert.Equal("3 Mill Lane", _f.Sql($"SELECT address FROM {Db}.sys_address WHERE record_id = {id} AND workspace_type_id = 1 AND current_ind = 'Y'"));
                    // The address keeps the time it was written.
                    Assert.Equal("1", _f.Sql($"SELECT TIMESTAMPDIFF(MINUTE, updated_date, NOW()) < 10 FROM {Db}.member_address WHERE member_id = {id}"));
                    // The history row with no to_date is the open one, and it must carry status 1,
                    // the status the member was saved with.
                    Assert.Equal("1", _f.Sql($"SELECT status_id FROM {Db}.mem_status_history WHERE member_id = {id} AND to_date IS NULL"));
                    // Comes from the auto-post rule inserted at the start of the test.
                    Assert.Equal("Joining fee", _f.Sql($"SELECT comments FROM {Db}.postings WHERE member_id = {id} AND status_id = 1"));
                    // The list shows the new member.
                    Assert.Contains(tab.Vm.MainListData, r => r.RecordId == int.Parse(id));
                }
            }
            finally
            {
                // Clears the rule even if an assert above failed.
                _f.Sql($"DELETE FROM {Db}.lst_status_auto_post");
            }
        }

        [Fact]
        public void Add_WithoutALastName_IsRefusedAsTheScreenSays()
        {
            // Captured inside the window and asserted after it closes, so a failing assert does
            // not leave the modal window open.
            string error = null;
            using (var tab = OpenTab())
            {
                WhileOpen<MemberRecordView>(view =>
                {
                    DataOf(view).GeneralData.FirstName = "Only";
                    Save(view);
                    // The validation rule's message is read from the general section's error
                    // provider, beside the first-name box.
                    var general = Find<MtUserControlBase>(view, "ucMemberGeneral");
                    // The error is looked up on the first-name box, even though the missing field
                    // is the last name.
                    error = ErrorOf(general, Find<Control>(general, "tbFirstName"));
                    // What was entered is dropped, as Cancel drops it.
                    Find<SaveCloseUserControl>(view, null).btnCancel.PerformClick();
                }, tab.Vm.AddRecord);
            }

            // This is the exact text the screen shows the user.
            Assert.Equal("A member must include either a First and Last Name, or a Company Name", error);
            // Counting the whole table works only because Dispose removed earlier tests' members,
            // so any row here would come from this save.
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.members"));
        }

        [Fact]
        public void Add_ABirthdateTypedIntoTheEmptyBox_IsSavedAndShownOnReopening_AndDeleteEmptiesIt()
        {
            using (var tab = OpenTab())
            {
                WhileOpen<MemberRecordView>(view =>
                {
                    DataOf(view).GeneralData.FirstName = "Ada";
                    DataOf(view).GeneralData.LastName = "Born";
                    var box = Find<MtDateBox>(view, "dtBirthdate");
                    // The birthdate box of a new record starts with no date at all.
                    Assert.Null(box.NullableValue);
                    // Digits are typed month, day, year: 05171980 becomes May 17, 1980, which the
                    // stored DATE_FORMAT value below shows as 1980-05-17.
                    ClientFixture.TypeDate(box, "05171980");
                    Save(view);
                }, tab.Vm.AddRecord);

                Assert.Equal("1980-05-17", _f.Sql($"SELECT DATE_FORMAT(birthdate, '%Y-%m-%d') FROM {Db}.members WHERE lname = 'Born'"));
                // EditSelectedRecord works on the grid's selection, so the saved member's row is
                // selected first.
                tab.Select(int.Parse(_f.Sql($"SELECT id FROM {Db}.members WHERE lname = 'Born'")));
                WhileOpen<MemberRecordView>(view =>
                {
                    var box = Find<MtDateBox>(view, "dtBirthdate");
                    // Only the day part is compared, so any time of day kept in the box does not
                    // matter.
                    Assert.Equal(new DateTime(1980, 5, 17), box.NullableValue?.Date);
                    // OnKeyDown is protected on Control, so reflection raises the Delete key on
                    // the box as a user's key press would.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Delete) });
                    Save(view);
                }, tab.Vm.EditSelectedRecord);
                // Delete empties the date, and the emptied date is saved.
                Assert.Equal("1", _f.Sql($"SELECT birthdate IS NULL FROM {Db}.members WHERE lname = 'Born'"));
            }
        }

        [Fact]
        public void AddAndCopy_BeyondTheUnregisteredLimit_AreRefusedWithTheLicenceNotice()
        {
            // Fills the table up to the unregistered limit with plain SQL, so the client's own
            // limit check never runs while the rows are made.
            for (var i = 0; i < LicenseDto.MaxUnregisteredRecords; i++)
            {
                _f.Sql($"INSERT INTO {Db}.members (fname, lname, status_id) VALUES ('Limit', 'Member{i}', 1)");
            }

            using (var tab = OpenTab())
            {
                // At the limit, Add must open no window at all; AnyWindowOpens would close one at
                // once so the test cannot hang.
                Assert.False(AnyWindowOpens(tab.Vm.AddRecord));
                // Copy works on a selected row, so the lowest id is selected before trying it.
                tab.Select(int.Parse(_f.Sql($"SELECT MIN(id) FROM {Db}.members")));
                Assert.False(AnyWindowOpens(tab.Vm.CopySelectedRecord));
            }

            // The refusal is seen as a visible license notice sent through the messenger.
            Assert.True(_licenseNotice);
            // The count still equals the limit, so neither Add nor Copy wrote a row.
            Assert.Equal(LicenseDto.MaxUnregisteredRecords.ToString(), _f.Sql($"SELECT COUNT(*) FROM {Db}.members"));
        }

        [Fact]
        public void Add_WithTheNameOfAMember_ShowsTheDuplicateAndSavesOnlyWhenTheUserGoesOn()
        {
            // Turns the duplicate check back on for this test only; the constructor switches it
            // off again for the next one.
            SetPreference(Preference.AskForDuplicateWhenSaveCheck, "Y");
            // The first member is saved through the data service, so only the second one goes
            // through the window.
            var first = AddMember("Eve", "Twin");
            BindingList<DuplicateMemberDto> duplicates = null;
            using (var tab = OpenTab())
            {
                WhileOpen<MemberRecordView>(view =>
                {
                    DataOf(view).GeneralData.FirstName = "Eve";
                    DataOf(view).GeneralData.LastName = "Twin";
                    // The duplicates window is closed as its Cancel closes it: nothing is saved.
                    WhileOpen<DuplicateMembersView>(dialog =>
                    {
                        // The cast with as gives null if the grid holds some other list, and the
                        // NotNull assert below then fails.
                        duplicates = Find<RadGridView>(dialog, null).DataSource as BindingList<DuplicateMemberDto>;
                    }, () => Save(view));
                    // Cancel in the record window drops the unsaved second member.
                    Find<SaveCloseUserControl>(view, null).btnCancel.PerformClick();
                }, tab.Vm.AddRecord);
            }

            Assert.NotNull(duplicates);
            // Exactly one duplicate is listed, and it is the member saved before the test.
            Assert.Equal(new[] { first.MemberId }, duplicates.Select(d => d.MemberId));
            // Only the first member is stored, so stopping at the duplicates window saved nothing.
            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {Db}.members WHERE lname = 'Twin'"));
        }

        [Fact]
        public void Edit_ChangesAddressAndStatus_TheStatusHistoryAndTheStatusesPostingsFollow()
        {
            var member = AddMember("Ida", "Moss");
            // The status left posts its End Date rules, the status entered its Start Date rules.
            _f.Sql($"INSERT INTO {Db}.lst_status_auto_post (status_id, autopost_type_id, posting_type_id, amount, comments) VALUES (1, 3, 1, 5, 'Leaving'), (2, 2, 1, 7, 'Entering'), (2, 3, 1, 9, 'Not yet')");
            // The member gets a current address directly in the database, which the record window
            // must show when it opens.
            _f.Sql($"INSERT INTO {Db}.sys_address (record_id, workspace_type_id, address_type_id, address, current_ind) VALUES ({member.MemberId}, 1, 1, 'Old Road 1', 'Y')");
            using (var tab = OpenTab())
            {
                tab.Select(member.MemberId);
                WhileOpen<MemberRecordView>(view =>
                {
                    // The directly inserted address appears in the window before it is changed.
                    Assert.Equal("Old Road 1", Find<TextBox>(view, "tbAddress").Text);
                    Find<TextBox>(view, "tbAddress").Text = "New Road 2";
                    var status = Find<MtComboBox>(view, "ddStatus");
                    // "Inactive" is stored as status 2, as the assert on members.status_id shows.
                    Pick(status, "Inactive");
                    Save(view);
                }, tab.Vm.EditSelectedRecord);

                // The list row already shows the new address after the save, without reopening the
                // tab.
                Assert.Equal("New Road 2", tab.Vm.MainListData.Single(r => r.RecordId == member.MemberId).Column03);
            }

            Assert.Equal("New Road 2", _f.Sql($"SELECT address FROM {Db}.sys_address WHERE record_id = {member.MemberId} AND workspace_type_id = 1"));
            Assert.Equal("2", _f.Sql($"SELECT status_id FROM {Db}.members WHERE id = {member.MemberId}"));
            // Ordered by id: the status 1 row is kept and a status 2 row follows it.
            Assert.Equal("1,2", _f.Sql($"SELECT GROUP_CONCAT(status_id ORDER BY id) FROM {Db}.mem_status_history WHERE member_id = {member.MemberId}"));
            // Only the new status 2 row is left open, with no to_date.
            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {Db}.mem_status_history WHERE member_id = {member.MemberId} AND to_date IS NULL AND status_id = 2"));
            // Three rules were inserted: Leaving for status 1, and Entering and Not yet for status
            // 2. Leaving posts as status 1 is left and Entering posts as status 2 is entered,
            // while Not yet posts nothing, so exactly two postings exist in id order.
            Assert.Equal("Leaving:1,Entering:2", _f.Sql($"SELECT GROUP_CONCAT(CONCAT(comments, ':', status_id) ORDER BY id) FROM {Db}.postings WHERE member_id = {member.MemberId}"));
        }

        [Fact]
        public void MemberComments_TakeADateStampPastAHundredCharacters()
        {
            var member = AddMember("Nora", "Notes");
            // The text is 101 characters, one past a hundred, and it holds no quote, so it can go
            // straight into the SQL literal.
            const string comments = "Plays the cello in the spring concert. Needs a parking permit and the new score before the rehearsal.";
            _f.Sql($"UPDATE {Db}.members SET comments = '{comments}' WHERE id = {member.MemberId}");
            // ApplicationType is static and shared by every later test, so the edition is saved
            // here and restored in the finally.
            var edition = ApplicationService.ApplicationType;
            ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
            try
            {
                using (var tab = OpenTab())
                {
                    tab.Select(member.MemberId);
                    WhileOpen<MemberRecordView>(view =>
                    {
                        // The stamp appends a new line, today's short date and ": " to the
                        // comments, as the final assert spells out.
                        Find<InsertDateStampButton>(view, "btnDateStamp").PerformClick();
                        Save(view);
                    }, tab.Vm.EditSelectedRecord);
                }
            }
            finally
            {
                ApplicationService.ApplicationType = edition;
            }

            // No message may be shown by the stamp or the save, and any that were shown are listed
            // if the assert fails.
            Assert.True(!_f.Shown.Any(), string.Join("\n", _f.Shown));
            // The expected value is built from the same parts, so it follows the machine's short
            // date format.
            Assert.Equal(comments + Environment.NewLine + DateTime.Today.ToShortDateString() + ": ", _f.Sql($"SELECT comments FROM {Db}.members WHERE id = {member.MemberId}"));
        }

        [Fact]
        public void AddressDateRange_AddedWithTheFromDayLeftAsShown_StartsOnThatDay()
        {
            var member = AddMember("Eve", "Season");
            _f.Sql($"INSERT INTO {Db}.sys_address (record_id, workspace_type_id, address_type_id, address, current_ind) VALUES ({member.MemberId}, 1, 1, 'Lake Road 3', 'Y')");
            // Switches to the Professional edition for this test and restores the earlier edition
            // in the finally.
            var edition = ApplicationService.ApplicationType;
            ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
            try
            {
                using (var tab = OpenTab())
                {
                    tab.Select(member.MemberId);
                    WhileOpen<MemberRecordView>(view =>
                    {
                        // The address's first range: From left at the day it shows, To picked;
                        // then the rest of the year, as the record's save asks every day covered.
                        WhileOpen<Form>(ranges =>
                        {
                            Find<Button>(ranges, "pbAdd").PerformClick();
                            // The From box is left at the day it shows when the range is added,
                            // January 1, and is not picked again.
                            Assert.Equal("January 1", Find<ComboBox>(ranges, "ddFromDay").Text);
                            Pick(Find<ComboBox>(ranges, "ddToDay"), "May 31");
                            Find<Button>(ranges, "btnSave").PerformClick();
                            Find<Button>(ranges, "pbAdd").PerformClick();
                            Pick(Find<ComboBox>(ranges, "ddFromDay"), "June 1");
                            Pick(Find<ComboBox>(ranges, "ddToDay"), "December 31");
                            Find<Button>(ranges, "btnSave").PerformClick();
                        }, () => Find<Button>(view, "btnEditDateRange").PerformClick(), "AddressDateRangeMaintView");
                        // The display text abbreviates month names and joins the ranges with
                        // commas.
                        Assert.Equal("Jan 1 - May 31, Jun 1 - Dec 31", Find<TextBox>(view, "tbDateRangeDisplay").Text);
                        Save(view);
                    }, tab.Vm.EditSelectedRecord);
                    // Reopened, the ranges read from the database show their days.
                    WhileOpen<MemberRecordView>(view => Assert.Equal("Jan 1 - May 31, Jun 1 - Dec 31", Find<TextBox>(view, "tbDateRangeDisplay").Text), tab.Vm.EditSelectedRecord);
                }
            }
            finally
            {
                ApplicationService.ApplicationType = edition;
            }

            // Days are counted with February 29 included: May 31 is 31+29+31+30+31 = 152, June 1
            // is 153 and December 31 is 366. Assert.True with a message is used so that a failure
            // lists the texts shown.
            Assert.True("1-152,153-366" == _f.Sql($"SELECT GROUP_CONCAT(CONCAT(from_day_of_year, '-', to_day_of_year) ORDER BY from_day_of_year) FROM {Db}.sys_address_date_range r JOIN {Db}.sys_address a ON a.id = r.address_id WHERE a.record_id = {member.MemberId}"), string.Join("\n", _f.Shown));
        }

        [Fact]
        public void AddressDateRange_TheOnlyRangeDeleted_IsDeletedByTheRecordsSave()
        {
            var member = AddMember("Dan", "Range");
            _f.Sql($"INSERT INTO {Db}.sys_address (record_id, workspace_type_id, address_type_id, address, current_ind) VALUES ({member.MemberId}, 1, 1, 'Hill Road 4', 'Y')");
            // One range from day 1 to 366 covers the whole year for the member's address, and it
            // is added with INSERT ... SELECT so it gets the new address id.
            _f.Sql($"INSERT INTO {Db}.sys_address_date_range (address_id, workspace_type_id, from_day_of_year, to_day_of_year) SELECT id, 1, 1, 366 FROM {Db}.sys_address WHERE record_id = {member.MemberId}");
            var edition = ApplicationService.ApplicationType;
            ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
            try
            {
                using (var tab = OpenTab())
                {
                    tab.Select(member.MemberId);
                    WhileOpen<MemberRecordView>(view =>
                    {
                        WhileOpen<Form>(ranges =>
                        {
                            // Single throws unless the grid holds exactly the one range inserted
                            // above.
                            Find<RadGridView>(ranges, "gvList").Rows.Single().IsSelected = true;
                            // The delete asks first, so yes is answered before the click.
                            _f.AnswerYes = true;
                            Find<Button>(ranges, "pbDelete").PerformClick();
                        }, () => Find<Button>(view, "btnEditDateRange").PerformClick(), "AddressDateRangeMaintView");
                        // The range is removed only when the record itself is saved, which the
                        // count below checks.
                        Save(view);
                    }, tab.Vm.EditSelectedRecord);
                }
            }
            finally
            {
                ApplicationService.ApplicationType = edition;
            }

            // No range is left for any address of this member.
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.sys_address_date_range r JOIN {Db}.sys_address a ON a.id = r.address_id WHERE a.record_id = {member.MemberId}"));
        }

        [Fact]
        public void AddressDateRange_TheRangeAddedAfterASaveRefusedForAGap_IsSavedWithTheAddress()
        {
            var edition = ApplicationService.ApplicationType;
            ApplicationService.ApplicationType = ApplicationTypeEnum.Professional;
            try
            {
                using (var tab = OpenTab())
                {
                    // Takes pairs of from and to days and adds each pair as a range in the range
                    // window, which the record window's button opens.
                    void AddRanges(Form view, params string[] days) => WhileOpen<Form>(ranges =>
                    {
                        for (var i = 0; i < days.Length; i += 2)
                        {
                            Find<Button>(ranges, "pbAdd").PerformClick();
                            Pick(Find<ComboBox>(ranges, "ddFromDay"), days[i]);
                            Pick(Find<ComboBox>(ranges, "ddToDay"), days[i + 1]);
                            Find<Button>(ranges, "btnSave").PerformClick();
                        }
                    }, () => Find<Button>(view, "btnEditDateRange").PerformClick(), "AddressDateRangeMaintView");
                    WhileOpen<MemberRecordView>(view =>
                    {
                        DataOf(view).GeneralData.FirstName = "Sam";
                        DataOf(view).GeneralData.LastName = "Gap";
                        // These ranges run to August 31, which leaves September 1 through December
                        // 31 uncovered.
                        AddRanges(view, "January 1", "May 31", "June 1", "August 31");
                        // The save is refused, and the message names the first uncovered day.
                        Save(view);
                        Assert.Contains(_f.Shown, m => m.StartsWith("September 1 does not fall into any date range"));
                        // The window is opened again, and the missing range is added next to the
                        // two kept from before.
                        AddRanges(view, "September 1", "December 31");
                        // This second save stores the member together with all three ranges.
                        Save(view);
                    }, tab.Vm.AddRecord);
                    tab.Select(int.Parse(_f.Sql($"SELECT id FROM {Db}.members WHERE lname = 'Gap'")));
                    // Reopening reads the ranges from the database, so all three must have been
                    // stored.
                    WhileOpen<MemberRecordView>(view => Assert.Equal("Jan 1 - May 31, Jun 1 - Aug 31, Sep 1 - Dec 31", Find<TextBox>(view, "tbDateRangeDisplay").Text), tab.Vm.EditSelectedRecord);
                }
            }
            finally
            {
                ApplicationService.ApplicationType = edition;
            }
        }

        [Fact]
        public void Edit_AMemberWithoutAnAddress_SavesTheStreetTyped()
        {
            var member = AddMember("Ada", "Lost");
            // What the window fills in, as a member added by the program has it, so the record opens untouched.
            _f.Sql($"UPDATE {Db}.members SET title = '', wkphcd = 2, othphcd = 3, reference_id = 1, occupation_id = 1, gender_id = 1 WHERE id = {member.MemberId}");
            using (var tab = OpenTab())
            {
                tab.Select(member.MemberId);
                WhileOpen<MemberRecordView>(view =>
                {
                    // Untouched, the record stays at Close; the street typed is a change to save.
                    Assert.False(DataOf(view).IsAnyDirty);
                    // The member has no address row yet, so the typed street has to create one.
                    Find<TextBox>(view, "tbAddress").Text = "3 Pine Way";
                    Save(view);
                }, tab.Vm.EditSelectedRecord);
            }

            Assert.Equal("3 Pine Way", _f.Sql($"SELECT address FROM {Db}.sys_address WHERE record_id = {member.MemberId} AND workspace_type_id = 1"));
        }

        [Fact]
        public void Add_CancelAfterASave_KeepsTheSavedMember_AndTheNextSaveUpdatesIt()
        {
            string lastNameShown = null;
            using (var tab = OpenTab())
            {
                WhileOpen<MemberRecordView>(view =>
                {
                    var data = DataOf(view);
                    data.GeneralData.FirstName = "Cleo";
                    data.GeneralData.LastName = "Twice";
                    // The first save inserts the member, and the window stays open afterwards.
                    Save(view);
                    // Title is changed after the save and then dropped by Cancel, so "Dr" is never
                    // stored.
                    data.GeneralData.Title = "Dr";
                    Find<SaveCloseUserControl>(view, null).btnCancel.PerformClick();
                    // After Cancel the window still shows the saved member's last name, not an
                    // empty record.
                    lastNameShown = Find<Control>(view, "tbLastName").Text;
                    data.GeneralData.Title = "Prof";
                    // This save updates the row already inserted instead of adding a second one.
                    Save(view);
                }, tab.Vm.AddRecord);
            }

            Assert.Equal("Twice", lastNameShown);
            // One row with the first name kept and the title "Prof" shows that the second save was
            // an update and the cancelled "Dr" never reached the database.
            Assert.Equal("1 Cleo Prof", _f.Sql($"SELECT CONCAT(COUNT(*), ' ', MAX(fname), ' ', MAX(title)) FROM {Db}.members WHERE lname = 'Twice'"));
        }

        [Fact]
        public void RecordTabs_OpenFromTheirButtons_AndTheGroupsTabSavesAMembership()
        {
            var member = AddMember("Tab", "Walker");
            // A group for the groups tab's picker; Dispose removes it by its "Members " prefix.
            _f.Sql($"INSERT INTO {Db}.clubs (clubname, group_type_id) VALUES ('Members Tab Group', 1)");
            var opened = new List<string>();
            var sent = new List<TabSectionEnum>();
            // Collects the section each command-bar button sends on the Member token, which the
            // loop below then opens.
            Messenger.Default.Register<ActionOpenTabMessage>(this, MessageToken.Member, m => sent.Add(m.TabSection));
            using (var tab = OpenTab())
            {
                tab.Select(member.MemberId);
                WhileOpen<MemberRecordView>(view =>
                {
                    // Each button of the record's command bar, clicked as a user clicks it; the
                    // window in front (no window manager here makes it so) opens the section sent.
                    foreach (var button in view.Controls.OfType<RadCommandBar>().Single().Rows[0].Strips[0].Items.OfType<CommandBarButton>())
                    {
                        // Each click should send one section message, and sent.Last() reads the
                        // section from that message.
                        button.PerformClick();
                        // The files tab is left out here: ImportToDoFilesTests.FilesTab_StoresAFileOnAMember opens it.
                        if (sent.Last() == TabSectionEnum.MbrFile) continue;
                        // Activates the section the button sent, as the record window does once it
                        // is in front.
                        OpenTab(view, sent.Last());
                        // The window's caption names the active section, such as "Member - General
                        // Info".
                        opened.Add(view.Text);
                        if (view.Text.EndsWith("Groups"))
                        {
                            var groupsTab = Find<prironor.Client.Members.UserControls.MemberTabGroupRelUserControl>(view, null);
                            // A new membership row is started through the groups tab's list view
                            // model.
                            Find<IListMaintParentUserControl>(groupsTab, null).GetSourceViewModel().AddRecord();
                            Pick(Find<ComboBox>(groupsTab, "ddGroupName"), "Members Tab Group");
                            Find<MtDateBox>(groupsTab, "dtStartDate").NullableValue = DateTime.Today;
                            // Saving the record also saves the new membership row.
                            Save(view);
                        }
                    }
                }, tab.Vm.EditSelectedRecord);
            }

            // No text mentioning "tab section" may appear while any section is opened.
            Assert.DoesNotContain(_f.Shown, s => s.Contains("tab section"));
            // The first two buttons open General Info and then Dues Postings, in the order of the
            // command bar.
            Assert.Equal(new[] { "Member - General Info", "Member - Dues Postings" }, opened.Take(2));
            Assert.Contains("Member - Groups", opened);
            // The membership row stores the group's name, and a failure lists every text that was
            // shown.
            Assert.True("Members Tab Group" == _f.Sql($"SELECT club_id_name FROM {Db}.mem_club_rel WHERE member_id = {member.MemberId}"), string.Join("\n", _f.Shown));
        }

        [Fact]
        public void DuesTab_EditsAStoredPosting_AndANewOneUpdatesTheMembersStatusAndEndDate()
        {
            var member = AddMember("Dee", "Payer");
            // One stored posting for 5 with status 1, which the dues tab edits first.
            _f.Sql($"INSERT INTO {Db}.postings (member_id, posting_type_id, status_id, amount, date_posted, date_recognized) VALUES ({member.MemberId}, 1, 1, 5, NOW(), NOW())");
            MemberPostingDto edited = null;
            using (var tab = OpenTab())
            {
                tab.Select(member.MemberId);
                WhileOpen<MemberRecordView>(view =>
                {
                    OpenTab(view, TabSectionEnum.MemberDues);
                    var child = Find<prironor.Client.Members.UserControls.MemberDuesChildStdUserControl>(view, null);
                    // SourceVm is non-public, so reflection reads the child view model that holds
                    // the record being edited.
                    var vm = (MemberPostingsChildViewModel)child.GetType().GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(child);
                    // EditRecord on the parent loads the one stored posting into the child's
                    // RecordToEdit.
                    Find<IListMaintParentUserControl>(view, null).GetSourceViewModel().EditRecord();
                    edited = vm.RecordToEdit;
                    // The stored status 1 shows as "Active" in the status picker.
                    Assert.Equal("Active", vm.SelectedStatus?.DisplayValueProperty);
                    Assert.Contains(vm.PostingTypeList, t => t.PostingTypeId == 1);
                    Assert.Equal(5m, edited.AmountEdit);
                    edited.Comments = "Checked";
                    Save(view);

                    // A new posting that updates the member's status and end date.
                    Find<IListMaintParentUserControl>(view, null).GetSourceViewModel().AddRecord();
                    vm.SelectedStatus = vm.StatusCodesList.Single(c => c.StatusId == 2);
                    vm.RecordToEdit.AmountEdit = 12;
                    // These two settings make the posting's save change the member's status and
                    // end date as well.
                    vm.RecordToEdit.IsUpdateRecordStatus = true;
                    vm.RecordToEdit.UpdateRecordEndDate = new DateTime(2030, 1, 31);
                    Save(view);
                    // The record window's own data already shows status 2 after the save, without
                    // reopening the window.
                    Assert.Equal(2, DataOf(view).GeneralData.StatusId);
                }, tab.Vm.EditSelectedRecord);
            }

            // NULLIF and IFNULL show the comment when it is not empty and the status id when it
            // is: the edited posting reads "5.0000 Checked", and the new one, saved with no
            // comment, reads "12.0000 2".
            Assert.Equal("5.0000 Checked,12.0000 2", _f.Sql($"SELECT GROUP_CONCAT(CONCAT(amount, ' ', IFNULL(NULLIF(comments, ''), status_id)) ORDER BY id) FROM {Db}.postings WHERE member_id = {member.MemberId}"));
            // The member now holds the posting's status and the end date set on it.
            Assert.Equal("2 2030-01-31", _f.Sql($"SELECT CONCAT(status_id, ' ', DATE(expiredate)) FROM {Db}.members WHERE id = {member.MemberId}"));
            // The status change also added a history row for status 2 after the status 1 row.
            Assert.Equal("1,2", _f.Sql($"SELECT GROUP_CONCAT(status_id ORDER BY id) FROM {Db}.mem_status_history WHERE member_id = {member.MemberId}"));
        }

        [Fact]
        public void DonationsTab_AddsADonationWithTheDonationPostingType()
        {
            var member = AddMember("Don", "Giver");
            using (var tab = OpenTab())
            {
                tab.Select(member.MemberId);
                WhileOpen<MemberRecordView>(view =>
                {
                    OpenTab(view, TabSectionEnum.MemberDonations);
                    var donations = Find<prironor.Client.Members.UserControls.MemberTabDonationsUserControl>(view, null);
                    var child = Find<prironor.Client.Members.UserControls.MemberDuesChildStdUserControl>(donations, null);
                    var vm = (MemberPostingsChildViewModel)child.GetType().GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(child);
                    // The donations tab has its own list parent, and its AddRecord starts the
                    // posting.
                    var parent = (MemberPostingsParentViewModel)Find<IListMaintParentUserControl>(donations, null).GetSourceViewModel();
                    parent.AddRecord();
                    // No posting type is chosen here, so the type must come from the donations tab
                    // itself.
                    vm.RecordToEdit.AmountEdit = 25;
                    Save(view);
                    // The parent's list shows the new row with the type name "Donation" and amount
                    // 25.
                    Assert.Contains(parent.PostingList, p => p.PostingTypeName == "Donation" && p.AmountEdit == 25m);
                }, tab.Vm.EditSelectedRecord);
            }

            // The join reads the posting type's post_type and avail_id together with the stored
            // amount.
            Assert.Equal("Donation 2 25.0000", _f.Sql($"SELECT CONCAT(t.post_type, ' ', t.avail_id, ' ', p.amount) FROM {Db}.postings p JOIN {Db}.posting_type t ON t.id = p.posting_type_id WHERE p.member_id = {member.MemberId}"));
        }

        [Fact]
        public void Copy_MakesANewMemberFromTheSelectedOne()
        {
            var member = AddMember("Cora", "Vale");
            _f.Sql($"INSERT INTO {Db}.sys_address (record_id, workspace_type_id, address_type_id, address, current_ind) VALUES ({member.MemberId}, 1, 1, 'Copy Street 9', 'Y')");
            using (var tab = OpenTab())
            {
                tab.Select(member.MemberId);
                // CopySelectedRecord opens the copy dialog for the selected member.
                WhileOpen<CopyMemberView>(dialog =>
                {
                    Find<TextBox>(dialog, "tbFirstName").Text = "Dora";
                    Find<TextBox>(dialog, "tbLastName").Text = "Vale";
                    Save(dialog);
                }, tab.Vm.CopySelectedRecord);

                var id = _f.Sql($"SELECT id FROM {Db}.members WHERE fname = 'Dora'");
                Assert.True(id != null, string.Join("\n", _f.Shown));
                // The copy carries the source member's current address.
                Assert.Equal("Copy Street 9", _f.Sql($"SELECT address FROM {Db}.sys_address WHERE record_id = {id} AND workspace_type_id = 1"));
                // The list shows the copy with its search name as "last, first".
                Assert.Contains(tab.Vm.MainListData, r => r.RecordId == int.Parse(id) && r.SearchName == "Vale, Dora");
                // The totals count the new row with the one it was copied from.
                Assert.StartsWith("Total Records: 2 ", tab.Vm.GridTotalsText);
            }
        }

        [Fact]
        public void Copy_WithIncludeAllAddressesOn_CopiesTheFormerAddressToo()
        {
            var member = AddMember("Cora", "Moved");
            // The first address is a former one (current_ind 'N'), and the second is current.
            _f.Sql($"INSERT INTO {Db}.sys_address (record_id, workspace_type_id, address_type_id, address, current_ind) VALUES ({member.MemberId}, 1, 1, 'Old Road 1', 'N'), ({member.MemberId}, 1, 1, 'New Road 2', 'Y')");
            using (var tab = OpenTab())
            {
                tab.Select(member.MemberId);
                WhileOpen<CopyMemberView>(dialog =>
                {
                    var allAddresses = Find<MtToggle>(dialog, "tgAllAddresses");
                    // The copy takes only the current address unless the user asks for all of them.
                    Assert.False(allAddresses.Value);
                    // With the toggle on, the former address is copied as well as the current one.
                    allAddresses.Value = true;
                    Find<TextBox>(dialog, "tbFirstName").Text = "Dora";
                    Find<TextBox>(dialog, "tbLastName").Text = "Moved";
                    Save(dialog);
                }, tab.Vm.CopySelectedRecord);
            }

            // Both addresses are listed alphabetically, so the former "Old Road 1" comes second.
            Assert.Equal("New Road 2, Old Road 1", _f.Sql($"SELECT GROUP_CONCAT(a.address ORDER BY a.address SEPARATOR ', ') FROM {Db}.sys_address a JOIN {Db}.members m ON m.id = a.record_id WHERE m.fname = 'Dora' AND a.workspace_type_id = 1"));
        }

        [Fact]
        public void Delete_AsksThenRemovesTheMemberWithItsRows()
        {
            var keep = AddMember("Keep", "Me");
            var gone = AddMember("Gone", "Soon");
            _f.Sql($"INSERT INTO {Db}.sys_address (record_id, workspace_type_id, address_type_id, address, current_ind) VALUES ({gone.MemberId}, 1, 1, 'Gone Street', 'Y')");
            using (var tab = OpenTab())
            {
                tab.Select(gone.MemberId);
                // AnswerYes is false, so the question is declined, nothing is deleted, and the
                // call returns 0.
                Assert.Equal(0, tab.Vm.DeleteSelectedRecords());
                Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {Db}.members WHERE id = {gone.MemberId}"));

                _f.AnswerYes = true;
                // Confirmed, one record is deleted and its row leaves the list.
                Assert.Equal(1, tab.Vm.DeleteSelectedRecords());
                Assert.DoesNotContain(tab.Vm.MainListData, r => r.RecordId == gone.MemberId);
            }

            Assert.Contains("This record will be permanently deleted.", _f.Shown);
            // GROUP_CONCAT over the whole table must give only the kept member's id.
            Assert.Equal($"{keep.MemberId}", _f.Sql($"SELECT GROUP_CONCAT(id) FROM {Db}.members"));
            // The deleted member's address and status history rows are gone too.
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.sys_address WHERE record_id = {gone.MemberId} AND workspace_type_id = 1"));
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.mem_status_history WHERE member_id = {gone.MemberId}"));
        }

        [Fact]
        public void GroupAndQuickAssign_PutTheSelectedMembersIntoAGroupAndAnActivity()
        {
            var a = AddMember("Al", "One");
            var b = AddMember("Bea", "Two");
            _f.Sql($"INSERT INTO {Db}.clubs (clubname, group_type_id) VALUES ('Members Quick Group', 1)");
            _f.Sql($"INSERT INTO {Db}.e_activity (act_name) VALUES ('Members Picnic')");
            using (var tab = OpenTab())
            {
                // Both members are selected, so each dialog works on two records.
                tab.Select(a.MemberId, b.MemberId);
                WhileOpen<AssignGroupView>(dialog =>
                {
                    Pick(Find<ComboBox>(dialog, "ddGroup"), "Members Quick Group");
                    Find<MtDateBox>(dialog, "dtStartDate").NullableValue = DateTime.Today;
                    Save(dialog);
                }, () => Messenger.Default.Send(new ActionAssignMemberToMessage(AssignMemberToEnum.UdfGroup)));
                WhileOpen<AssignActivityView>(dialog =>
                {
                    Pick(Find<ComboBox>(dialog, "ddActivity"), "Members Picnic");
                    Pick(Find<ComboBox>(dialog, "ddPostingType"), "Activity Fee");
                    // The fee is typed as 12 for each selected member.
                    Find<Control>(dialog, "tbAmount").Text = "12";
                    Save(dialog);
                }, () => Messenger.Default.Send(new ActionAssignMemberToMessage(AssignMemberToEnum.UdfActivity)));
            }

            // Both selected members are in the group, listed in member id order.
            Assert.True($"{a.MemberId},{b.MemberId}" == _f.Sql($"SELECT GROUP_CONCAT(member_id ORDER BY member_id) FROM {Db}.mem_club_rel WHERE club_id_name = 'Members Quick Group'"), string.Join("\n", _f.Shown));
            Assert.True($"{a.MemberId},{b.MemberId}" == _f.Sql($"SELECT GROUP_CONCAT(attend_member_id ORDER BY attend_member_id) FROM {Db}.act_attendance WHERE attend_act_id = (SELECT id FROM {Db}.e_activity WHERE act_name = 'Members Picnic')"), string.Join("\n", _f.Shown));
            // the fee, a debit, is signed as every posting is: debits negative
            Assert.Equal("-24.0000", _f.Sql($"SELECT SUM(amount) FROM {Db}.postings WHERE act_id = (SELECT id FROM {Db}.e_activity WHERE act_name = 'Members Picnic')"));
        }

        [Fact]
        public void AddPostings_PostsTheDuesToEachSelectedMembersRecord_TheRecognizedDateFollowingThePostedDateUntilEdited()
        {
            var a = AddMember("Flo", "Posted");
            var b = AddMember("Gus", "Posted");
            using (var tab = OpenTab())
            {
                tab.Select(a.MemberId, b.MemberId);
                // The posting dialog is opened by the ribbon message for the tab's selection.
                WhileOpen<MassPostingView>(dialog =>
                {
                    // The dialog's view model sits behind a non-public SourceVm property on its
                    // user control.
                    var vm = (MassPostingViewModel)typeof(MassPostingUserControl).GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(Find<MassPostingUserControl>(dialog, null));
                    var posted = Find<MtDateBox>(dialog, "dtDatePosted");
                    var recognized = Find<MtDateBox>(dialog, "dtDateRecognized");
                    ClientFixture.TypeDate(posted, "03012024");
                    // Recognized follows Posted: typing 03/01 and then 03/08 into Posted leaves
                    // 03/08 in Recognized.
                    ClientFixture.TypeDate(posted, "03082024");
                    Assert.Equal("03/08/2024", recognized.Text);
                    ClientFixture.TypeDate(recognized, "04012024");
                    // Once Recognized has been typed as 04/01 it no longer follows, so Posted
                    // 03/15 leaves it at 04/01.
                    ClientFixture.TypeDate(posted, "03152024");
                    Assert.Equal("04/01/2024", recognized.Text);
                    vm.SelectedPostingType = vm.PostingTypeList.Single(t => t.PostingTypeName == "Dues");
                    vm.SettingsDto.AmountEdit = 25;
                    Save(dialog);
                }, () => Messenger.Default.Send(new ActionBulkPostMemberDuesMessage()));
            }

            // The summary counts the two selected members.
            Assert.Contains("Posted to 2 members.\n\nWould you like to open the log file?", _f.Shown);
            foreach (var member in new[] { a, b })
            {
                // Each selected member has exactly one Dues posting, and it holds 25.
                Assert.Equal(25m, _f.DataSvc.GetCollection<MemberPostingDto>(member.MemberId, (int)PostingAvailabilityType.Dues).Single().Amount);
            }
            // The stored dates are the last Posted value and the Recognized value the user typed.
            Assert.Equal("2024-03-15 2024-04-01", _f.Sql($"SELECT CONCAT(DATE_FORMAT(date_posted, '%Y-%m-%d'), ' ', DATE_FORMAT(date_recognized, '%Y-%m-%d')) FROM {Db}.postings WHERE member_id = {a.MemberId}"));
        }

        [Fact]
        public void AddPostings_AZeroBalanceEntryHidesTheAmount_AndManualShowsItAgain()
        {
            var a = AddMember("Hal", "Posted");
            using (var tab = OpenTab())
            {
                tab.Select(a.MemberId);
                WhileOpen<MassPostingView>(dialog =>
                {
                    var vm = (MassPostingViewModel)typeof(MassPostingUserControl).GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(Find<MassPostingUserControl>(dialog, null));
                    var amount = Find<MtMaskedEditBox>(dialog, "emAmount");
                    vm.SelectedPostingType = vm.PostingTypeList.Single(t => t.PostingTypeName == "Dues");
                    Assert.True(amount.Visible);
                    // Entry type 2 hides the amount box and entry type 1 shows it again; the
                    // dialog is closed without a save.
                    vm.SelectedEntryType = vm.EntryTypeList.Single(t => t.DataValueProperty == 2);
                    Assert.False(amount.Visible);
                    vm.SelectedEntryType = vm.EntryTypeList.Single(t => t.DataValueProperty == 1);
                    Assert.True(amount.Visible);
                }, () => Messenger.Default.Send(new ActionBulkPostMemberDuesMessage()));
            }
        }

        [Fact]
        public void ChangeData_SetsTheCityOfTheSelectedMembers_AndAppendsTheirComments()
        {
            var a = AddMember("Cy", "Able");
            var b = AddMember("Di", "Baker");
            _f.Sql($"INSERT INTO {Db}.lst_city (city_name) VALUES ('Members Ely')");
            var ely = _f.Sql($"SELECT id FROM {Db}.lst_city WHERE city_name = 'Members Ely'");
            _f.Sql($"INSERT INTO {Db}.sys_address (record_id, workspace_type_id, address_type_id, address, current_ind) VALUES ({a.MemberId}, 1, 1, 'A Street', 'Y'), ({b.MemberId}, 1, 1, 'B Street', 'Y')");
            _f.Sql($"UPDATE {Db}.members SET comments = 'First note' WHERE id = {a.MemberId}");
            using (var tab = OpenTab())
            {
                tab.Select(a.MemberId, b.MemberId);
                WhileOpen<MemberMassChangeView>(dialog =>
                {
                    // The city box is on the second page, which is selected before the pick, and
                    // then the first page is selected again for the comments.
                    var pages = Find<RadPageView>(dialog, "pgStripView");
                    pages.SelectedPage = pages.Pages[1];
                    var city = Find<MtComboBox>(dialog, "ddCity");
                    Pick(city, "Members Ely");
                    pages.SelectedPage = pages.Pages[0];
                    Find<TextBox>(dialog, "tbComments").Text = "Moved";
                    // With append on, the new comment is added after any comment already stored
                    // instead of replacing it.
                    Find<MtToggle>(dialog, "tgAppendComments").Value = true;
                    Save(dialog);
                }, () => Messenger.Default.Send(new ActionChangeDataBulkMessage()));
            }

            // The summary counts both selected members.
            Assert.Contains("Update complete. Total members updated: 2", _f.Shown);
            // The city id is set on each member's current address.
            Assert.Equal($"{ely},{ely}", _f.Sql($"SELECT GROUP_CONCAT(city_id) FROM {Db}.sys_address WHERE record_id IN ({a.MemberId}, {b.MemberId}) AND current_ind = 'Y'"));
            // The first member's comment is joined to the new one with "\n".
            Assert.Equal("First note\nMoved", _f.Sql($"SELECT comments FROM {Db}.members WHERE id = {a.MemberId}"));
            // The second member had no comment, so it gets only the new text, with no leading line
            // break.
            Assert.Equal("Moved", _f.Sql($"SELECT comments FROM {Db}.members WHERE id = {b.MemberId}"));
        }

        [Fact]
        public void ChangeData_SavesAGeneralFieldChangedAlone()
        {
            var a = AddMember("Ty", "Able");
            var b = AddMember("Uma", "Baker");
            using (var tab = OpenTab())
            {
                tab.Select(a.MemberId, b.MemberId);
                WhileOpen<MemberMassChangeView>(dialog =>
                {
                    // Only the title is changed, and no other field is touched.
                    Find<TextBox>(dialog, "tbTitle").Text = "Dr";
                    Save(dialog);
                }, () => Messenger.Default.Send(new ActionChangeDataBulkMessage()));
            }

            Assert.Contains("Update complete. Total members updated: 2", _f.Shown);
            Assert.Equal("Dr,Dr", _f.Sql($"SELECT GROUP_CONCAT(title) FROM {Db}.members WHERE id IN ({a.MemberId}, {b.MemberId})"));
        }

        [Fact]
        public void Random_PicksTheAskedNumberFromTheList()
        {
            // Three members to choose from; the test asks for two of them.
            var ids = new[] { AddMember("R", "One").MemberId, AddMember("R", "Two").MemberId, AddMember("R", "Three").MemberId };
            List<int> picked = null;
            // The list form must be open so the ribbon message has a listener, even though the tab
            // itself is not used.
            using (OpenTab())
            {
                WhileOpen<ChooseRandomMembersView>(dialog =>
                {
                    Find<RadSpinEditor>(dialog, "scCount").Value = 2;
                    Find<Button>(dialog, "btnChoose").PerformClick();
                    // The grid's data source holds the members that were chosen.
                    picked = ((IEnumerable<RandomMemberDto>)Find<RadGridView>(dialog, "gvMain").DataSource).Select(m => m.MemberId).ToList();
                }, () => Messenger.Default.Send(new ActionChooseRandomMembersMessage()));
            }

            // Exactly two members are picked, and no member is picked twice.
            Assert.Equal(2, picked.Distinct().Count());
            // Every pick is one of the three members added above.
            Assert.All(picked, id => Assert.Contains(id, ids));
        }

        [Fact]
        public void Photo_IsSetAndClearedInTheRecordAndShownFromTheList()
        {
            var member = AddMember("Pia", "Frame");
            // A 4×4 PNG, small enough to store as the photo.
            var png = SmallPng();
            using (var tab = OpenTab())
            {
                tab.Select(member.MemberId);
                WhileOpen<MemberRecordView>(view =>
                {
                    // The status section's view model is given the photo as if the user had just
                    // picked a file.
                    StatusVm(view).PhotoChanged(new prironor.Shared.Interfaces.Args.PhotoEventArgs(null, new MemberPhotoDto { FileType = "png", BlobData = png, BlobDataTypeId = (sbyte)BlobDataType.Member }));
                    Save(view);
                }, tab.Vm.EditSelectedRecord);

                Image shown = null;
                // The full-size photo window is matched by its type name, and the first PictureBox
                // holding an image is read from it.
                WhileOpen<Form>(full => shown = full.Controls.OfType<Control>().SelectMany(Descendants).OfType<PictureBox>().Select(p => p.Image).FirstOrDefault(i => i != null),
                    () => Messenger.Default.Send(new ActionDisplayPhotoMessage()), "PhotoFullView");
                Assert.NotNull(shown);

                WhileOpen<MemberRecordView>(view =>
                {
                    // Deleting the photo asks first, so yes is answered before the click.
                    _f.AnswerYes = true;
                    Find<Button>(view, "btnDeletePhoto").PerformClick();
                    Save(view);
                }, tab.Vm.EditSelectedRecord);
                // Once the photo is cleared, the display message opens no window and shows a text
                // instead.
                Assert.False(AnyWindowOpens(() => Messenger.Default.Send(new ActionDisplayPhotoMessage())));
            }

            Assert.Contains("This record does not have a photo.", _f.Shown);
            // The member's photo row is removed from the database.
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {Db}.mem_photo WHERE record_id = {member.MemberId}"));
        }

        [Fact]
        public void Website_OpensTheMembersAddressThroughTheDesktopsOpener()
        {
            var member = AddMember("Web", "Site");
            _f.Sql($"UPDATE {Db}.members SET website = 'www.example.org/club' WHERE id = {member.MemberId}");
            // Captures the address the client hands to the desktop's opener while the tab sends
            // the website message.
            var opened = _f.OpenedThroughXdgOpen(() =>
            {
                using (var tab = OpenTab())
                {
                    tab.Select(member.MemberId);
                    // The message is sent on the selected-ribbon-menu token and acts on the
                    // selected member.
                    Messenger.Default.Send(new ActionOpenWebsiteMessage(), MessageToken.SelectedRibbonMenu);
                }
            });

            Assert.Equal("http://www.example.org/club", opened);
        }

        [Fact]
        public void BuildEmailList_WritesTheSelectedMembersAddresses()
        {
            var a = AddMember("Em", "Ailer");
            var b = AddMember("No", "Mail");
            _f.Sql($"UPDATE {Db}.members SET email = 'em@example.org' WHERE id = {a.MemberId}");
            using (var tab = OpenTab())
            {
                tab.Select(a.MemberId, b.MemberId);
                WhileOpen<Form>(dialog =>
                {
                    // Comma is chosen as the delimiter and the clipboard as the output.
                    Pick(Find<MtComboBox>(dialog, "ddDelimiter"), "Comma (,)");
                    Pick(Find<MtComboBox>(dialog, "ddOutput"), "Clipboard");
                    Save(dialog);
                }, () => Messenger.Default.Send(new ActionEmailBuildListMessage(), MessageToken.SelectedRibbonMenu), "BuildEmailListView");
            }

            Assert.Contains("List copied to clipboard.", _f.Shown);
            // Only the member with an email is written, followed by the delimiter; the member
            // without one adds nothing.
            Assert.Equal("em@example.org,", Clipboard.GetText());
        }

        [Fact]
        public void DuesCalculator_ProratesTheStatusDuesForWhatIsLeftOfTheYear()
        {
            // Status 1 gets yearly dues of 120 with proration on, and the finally puts its values
            // back so other tests see them unchanged.
            _f.Sql($"UPDATE {Db}.lst_status SET yearly_dues = 120, prorate_ind = 'Y', prorate_type_id = 2 WHERE id = 1");
            try
            {
                var status = _f.DataSvc.GetCollection<prironor.Shared.DTOs.Picklists.StatusCodeListDto>();
                // The posting date is October 15 of the current year.
                var data = new DuesCalculatorDto { StatusCodeList = status, CurrentStatus = status.Single(s => s.StatusId == 1), DatePosted = new DateTime(DateTime.Today.Year, 10, 15) };
                var vm = _f.Init(new DuesCalculatorViewModel(_f.SvcPkg, data));
                // The fiscal-year preference is set after the view model is built and before
                // Calculate runs.
                SetPreference(Preference.OrganizationFiscalYear, "1");
                // Of the fee of 120, proration takes off 90, which leaves 30, a quarter of the
                // year's dues.
                vm.Calculate();

                Assert.Equal(120m, vm.ResultMembershipFee);
                Assert.Equal(-90m, vm.ResultProrateFee);
                Assert.Equal(30m, vm.ResultTotalDue);
            }
            finally
            {
                _f.Sql($"UPDATE {Db}.lst_status SET yearly_dues = 0, prorate_ind = 'N', prorate_type_id = 0 WHERE id = 1");
            }
        }

        #region Helpers

        /// <summary>
        /// The member count is read from the database, so Open waits until the grid shows every row
        /// before returning.
        /// </summary>
        private MembersTab OpenTab() => MembersTab.Open(int.Parse(_f.Sql($"SELECT COUNT(*) FROM {Db}.members")));

        /// <summary>
        /// Saves a member through the data service without any window; the tests then read MemberId
        /// from the returned dto.
        /// </summary>
        private MemberDto AddMember(string first, string last)
        {
            // DisplayId takes 8 hex characters from a new GUID, so every member gets its own
            // display id.
            var member = new MemberDto { FirstName = first, LastName = last, StatusId = 1, DisplayId = Guid.NewGuid().ToString("N").Substring(0, 8) };
            var result = _f.DataSvc.Update(member);
            Assert.True(result.IsOk, result.Message);
            return member;
        }

        /// <summary>
        /// Reads the stored preference, changes its value and writes it back, and the assert makes
        /// a failed write stop the test.
        /// </summary>
        private void SetPreference(Preference key, string value)
        {
            var pref = _f.DataSvc.GetPreference(key);
            pref.PreferenceValue = value;
            Assert.True(_f.DataSvc.SetPreference(pref).IsOk);
        }

        /// <summary>
        /// Clicks Save on the first save-and-close control found, as a user's click would, and runs
        /// the form's own save logic.
        /// </summary>
        private static void Save(Form form) => Find<SaveCloseUserControl>(form, null).btnSave.PerformClick();

        /// <summary>
        /// Selects the first item whose display text, trimmed, equals the text given; First throws
        /// if there is none, and changing SelectedIndex raises the box's selection events.
        /// </summary>
        private static void Pick(ComboBox box, string text) =>
            box.SelectedIndex = Enumerable.Range(0, box.Items.Count).First(i => box.GetItemText(box.Items[i]).Trim() == text);

        /// <summary>
        /// WorkspaceData is non-public on the record view's base class, and for a member record it
        /// holds a MemberDataContainer.
        /// </summary>
        private static MemberDataContainer DataOf(WorkspaceRecordViewBase view) =>
            (MemberDataContainer)typeof(WorkspaceRecordViewBase).GetProperty("WorkspaceData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);

        /// <summary>
        /// What the record window does with a tab button's section once it is in front.
        /// </summary>
        private static void OpenTab(WorkspaceRecordViewBase view, TabSectionEnum section)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // _tabs holds the section controls already built, keyed by section.
            var tabs = (System.Collections.IDictionary)typeof(WorkspaceRecordViewBase).GetField("_tabs", flags).GetValue(view);
            // A section not built yet is created by the view's GetControlToActivate, the same call
            // the window makes itself.
            var control = tabs.Contains(section) ? tabs[section] : view.GetType().GetMethod("GetControlToActivate", flags).Invoke(view, new object[] { section });
            Assert.NotNull(control);
            // SetActiveTab shows the control and updates the window's caption, which the tab test
            // reads.
            typeof(WorkspaceRecordViewBase).GetMethod("SetActiveTab", flags).Invoke(view, new[] { section, control });
        }

        /// <summary>
        /// Reads the status section's view model through its non-public SourceVm property.
        /// </summary>
        private static MemberStatusViewModel StatusVm(Form view) =>
            (MemberStatusViewModel)typeof(prironor.Client.Members.UserControls.MemberStatusUserControl)
                .GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Find<prironor.Client.Members.UserControls.MemberStatusUserControl>(view, null));

        /// <summary>
        /// The message the control's validation rule put beside it.
        /// </summary>
        private static string ErrorOf(MtUserControlBase owner, Control control)
        {
            // Both public and non-public flags are passed, so ValidationSvc is found whichever
            // access it has.
            var svc = typeof(MtUserControlBase).GetProperty("ValidationSvc", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
            var provider = (ErrorProvider)svc.GetType().GetField("_errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(svc);
            // GetError returns the empty string when the control has no error set.
            return provider.GetError(control);
        }

        /// <summary>
        /// Lists the control and then all of its children depth first, so Find returns the first
        /// match in that order.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) =>
            new[] { control }.Concat(control.Controls.OfType<Control>().SelectMany(Descendants));

        /// <summary>
        /// A null name matches any control of type T, and a miss throws with the type and name in
        /// the message instead of returning null.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : class =>
            Descendants(root).Where(c => name == null || c.Name == name).OfType<T>().FirstOrDefault()
            ?? throw new Exception($"No {typeof(T).Name} {name} in {root.Name}.");

        private static byte[] SmallPng()
        {
            using (var bitmap = new System.Drawing.Bitmap(4, 4))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // ToArray copies the stream's bytes before the stream and bitmap are disposed.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Runs open, which puts a modal window on screen as the program does, and runs check on
        /// that window (of type TForm, or the one MEF exports under name), then closes it as its
        /// user would. A file dialog is answered with OK once check has set it up.
        /// </summary>
        private static void WhileOpen<TForm>(Action<TForm> check, Action open, string name = null) where TForm : class
        {
            // Forms already open before the call are ignored, so only the window that open shows
            // is matched.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var done = false;
            Exception failure = null;
            // Runs each time the modal window's message loop goes idle, which lets test code run
            // while open is still blocked in that loop.
            void OnIdle(object sender, EventArgs e)
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible
                    && (name == null ? f is TForm : f.GetType().Name == name));
                // The window may not be visible at the first idle, so the handler waits for a
                // later one.
                if (form == null) return;
                // Unhooked before check runs, so check runs only once even when it pumps the loop
                // itself by opening nested windows.
                Application.Idle -= OnIdle;
                // An exception thrown inside the message loop is kept here and rethrown after open
                // returns, so the test sees it.
                try { check(form as TForm); }
                catch (Exception ex) { failure = ex; }
                done = true;
                // Check may already have closed the window, for example through Save, so it is
                // closed only if it is still shown.
                if (!form.IsDisposed && form.Visible) form.Close();
            }
            Application.Idle += OnIdle;
            // The finally unhooks the handler even if the window never appeared or open threw.
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            // The original exception is kept as the inner one, so its stack trace is not lost.
            if (failure != null) throw new Exception(failure.Message, failure);
            // Fails when open returned without showing a matching window.
            Assert.True(done, (name ?? typeof(TForm).Name) + " did not open.");
        }

        /// <summary>
        /// Whether open puts a window on screen (closed again at once, so a test cannot hang).
        /// </summary>
        private static bool AnyWindowOpens(Action open)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var opened = false;
            void OnIdle(object sender, EventArgs e)
            {
                // Every new visible window is closed at each idle, and the list is copied first
                // because closing a form changes OpenForms.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                {
                    opened = true;
                    form.Close();
                }
            }
            Application.Idle += OnIdle;
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            return opened;
        }

        /// <summary>
        /// The Members tab's list form as the main window opens it, with its grid and view model.
        /// </summary>
        private sealed class MembersTab : IDisposable
        {
            /// <summary>
            /// The list form this tab owns, disposed by Dispose.
            /// </summary>
            private readonly Form _form;

            private MembersTab(Form form)
            {
                _form = form;
                // The grid is found by its control name, and the view model is read from the list
                // control's non-public SourceVm.
                Grid = Find<RadGridView>(form, "gvMain");
                var list = Find<WorkspaceListUserControl>(form, null);
                Vm = (MembershipListViewModel)typeof(WorkspaceListUserControl).GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            }

            public RadGridView Grid { get; }

            public MembershipListViewModel Vm { get; }

            public static MembersTab Open(int rows)
            {
                // The tab's message listener is one shared service: a list form opened by an
                // earlier test leaves it registered once more, as a second Members tab would.
                Messenger.Default.Unregister(MefService.GetExportedValue<IMessageListenerService>("MembershipListView"));
                // The list form is taken from MEF under the name the main window uses, and it is
                // shown without a modal loop.
                var form = MefService.GetExportedValue<Form>("MembershipListView");
                form.Show();
                var tab = new MembersTab(form);
                // Loading finishes later, so this waits until the grid holds the expected number
                // of rows and the view model has its active view.
                ClientFixture.WaitFor(() => tab.Grid.InnerGrid.Rows.Count == rows && tab.Vm.ActiveView != null);
                return tab;
            }

            /// <summary>
            /// Selects the rows of the members given, as a user does.
            /// </summary>
            public void Select(params int[] memberIds)
            {
                // Clears any earlier selection, so only the members given end up selected.
                Grid.InnerGrid.ClearSelection();
                foreach (var row in Grid.Rows)
                {
                    // Each row is selected or cleared depending on whether its record id is one of
                    // the ids given.
                    row.IsSelected = memberIds.Contains(((WorkspaceListDto)row.DataBoundItem).RecordId);
                }
                // The view model must report the same number of selected records, which shows that
                // the grid's selection reached it.
                Assert.Equal(memberIds.Length, Vm.SelectedRecords.Count);
            }

            /// <summary>
            /// Disposing the form closes the tab, so the next test opens a fresh one.
            /// </summary>
            public void Dispose() => _form.Dispose();
        }

        #endregion
    }
}
