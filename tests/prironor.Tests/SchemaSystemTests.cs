/*
 * Runs the system and e-mail routines of a newly created database end to end: each test writes
 * rows through Save (the data layer's Update), raw SQL or a client service, then reads them back
 * through the Gets and commands the client uses. All three classes sit in the "MariaDb" xUnit
 * collection, so their tests run one after another on the same fixture and database. Assertions
 * therefore pick out their own rows by name, id or log-text prefix. Tests that log in as another
 * user, change a status rule or turn on record locking restore the admin login or the setting in a
 * finally block, so a failed assertion cannot leave the shared session altered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prironor.Client.Common.Helpers;
using prironor.Client.Common.Services;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The system and e-mail routines (sp_SYS_*, the e-mail lists) on a database made by Create
    /// Database: rows written through the data layer's Modify calls and the code's own services,
    /// read back through the Gets and commands the client uses.
    /// </summary>
    [Collection("MariaDb")]
    public class SchemaSystemTests
    {
        /// <summary>
        /// Shared fixture; every helper and test reaches the database through its data service.
        /// </summary>
        private readonly MariaDbFixture _db;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from the fixture's
        /// test-database login, whatever login the previous test ended with.
        /// </summary>
        public SchemaSystemTests(MariaDbFixture db)
        {
            _db = db;
            _db.LoginToTestDatabase();
        }

        /// <summary>
        /// A property rather than a captured field, so it always reads the fixture's current data
        /// service.
        /// </summary>
        private IDataService DataSvc => _db.DataSvc;

        /// <summary>
        /// Update runs the DTO's Modify procedure; on failure the assertion message carries the
        /// result's message and exception, so a refused save shows its cause. Tests read the new
        /// key (MemberId, GroupId, QueueId) from the same instance afterwards, which relies on
        /// Update filling it in.
        /// </summary>
        private void Save<T>(T dto) where T : DtoBase, new()
        {
            IResult result = DataSvc.Update(dto);
            Assert.True(result.IsOk, result.Message + " " + result.Ex);
        }

        /// <summary>
        /// Runs a statement through the raw data-set call and discards the result; used for inserts
        /// and updates that have no DTO path in these tests.
        /// </summary>
        private void Sql(string statement) => DataSvc.GetRawDataSet("test", statement);

        /// <summary>
        /// Stores the password as the hash PasswordHashingService builds from a SecureString, which
        /// lets Login below authenticate with the plain text. The user is active and belongs to the
        /// given security group.
        /// </summary>
        private UserSecDto NewUser(string name, string password, int groupId)
        {
            var user = new UserSecDto
            {
                UserName = name, RealName = name + " Tester", SecGroupId = groupId, IsActive = true,
                Userpass = PasswordHashingService.CreateHash(SecureStringService.ConvertToSecureString(password)),
                CreatedDate = DateTime.Now, UpdatedDate = DateTime.Now
            };
            Save(user);
            return user;
        }

        /// <summary>
        /// Builds a profile for the test database and runs LoginCommand as the given user. On
        /// success DataSvc.CurrentUserId becomes that user's id, which is why callers log back in
        /// to the test database in finally.
        /// </summary>
        private IResult Login(string name, string password)
        {
            var profile = _db.Profile(MariaDbFixture.DatabaseFolder, password);
            profile.AppUserName = name;
            return DataSvc.Command(new LoginCommand(profile, null));
        }

        /// <summary>
        /// A group's stored rule rows are only its denials. The group Get returns every keyword,
        /// each allowed with SecGroupRuleId 0 until saved, and saving CHG_MEM as not allowed stores
        /// one row. A user in that group then sees the denial in three places: the security
        /// service, the denied-only user list and the full user list.
        /// </summary>
        [Fact]
        public void SecurityRules_AreTheUsersGroupsDeniedRules()
        {
            var group = new SecurityGroupDto { GroupName = "Clerks", Description = "No member edits", UpdatedDate = DateTime.Now };
            Save(group);
            // A new group lists every rule keyword, allowed and not stored yet; denying one stores it.
            var rules = DataSvc.GetCollection<SecurityGroupRulesDto>(group.SecurityGroupId, (int)ApplicationTypeEnum.Standard);
            // More than 200 shows the full keyword list came back, not just stored rows.
            Assert.True(rules.Count > 200);
            Assert.All(rules, r => Assert.True(r.IsAllowed && r.SecGroupRuleId == 0));
            var changeMember = rules.Single(r => r.Keyword == nameof(SecurityKey.CHG_MEM));
            Assert.True(changeMember.IsMemberArea && changeMember.IsEditAction);
            changeMember.IsAllowed = false;
            // The listed rule is given the group id before Save so that the stored denial belongs
            // to this group.
            changeMember.SecGroupId = group.SecurityGroupId;
            Save(changeMember);
            NewUser("clerk", "clerk-pw", group.SecurityGroupId);

            var security = MefService.GetExportedValue<ISecurityService>();
            try
            {
                Assert.True(Login("clerk", "clerk-pw").IsOk);
                // Reloaded after the login so that CheckAllowed reads the clerk's group rather
                // than the rules the service held before.
                security.ReloadRules();
                Assert.False(security.CheckAllowed(SecurityKey.CHG_MEM));
                Assert.True(security.CheckAllowed(SecurityKey.ADD_MEM));
                // With the last flag true only stored denials are listed: exactly one row,
                // CHG_MEM.
                Assert.Equal(nameof(SecurityKey.CHG_MEM), DataSvc.GetCollection<UserSecurityRulesDto>(DataSvc.CurrentUserId, false, true).Single().Keyword);
                // The user's own rules window lists every keyword with the group's choice.
                var shown = DataSvc.GetCollection<UserSecurityRulesDto>(DataSvc.CurrentUserId, false, false);
                // With the flag false, the user sees as many rows as the group listed.
                Assert.Equal(rules.Count, shown.Count);
                Assert.False(shown.Single(r => r.Keyword == nameof(SecurityKey.CHG_MEM)).IsAllowed);
            }
            finally
            {
                // Restores the admin login and its rules even when an assertion failed; the check
                // after the block proves CHG_MEM is allowed again for the restored user.
                _db.LoginToTestDatabase();
                security.ReloadRules();
            }
            Assert.True(security.CheckAllowed(SecurityKey.CHG_MEM));
        }

        /// <summary>
        /// Loading ForgotPwdDto by user name gives the user's id, and saving a new hash replaces
        /// the stored password. Afterwards the old password yields a LoginError and the new one
        /// logs in.
        /// </summary>
        [Fact]
        public void PasswordReset_IsThePasswordTheLoginChecks()
        {
            NewUser("forgetful", "old-pw", 1);
            var forgot = DataSvc.Get<ForgotPwdDto>("forgetful");
            Assert.True(forgot.UserSecId > 0);
            forgot.Userpass = PasswordHashingService.CreateHash(SecureStringService.ConvertToSecureString("new-pw"));
            forgot.UpdatedDate = DateTime.Now;
            Save(forgot);
            try
            {
                // A wrong password comes back as a LoginError result, not as an exception.
                Assert.IsType<LoginError>(Login("forgetful", "old-pw"));
                Assert.True(Login("forgetful", "new-pw").IsOk);
            }
            finally
            {
                _db.LoginToTestDatabase();
            }
            // Back as admin, the user still appears in the user-name list: the reset changed the
            // password, not the account.
            Assert.Contains(DataSvc.GetCollection<UserNameListDto>(), u => u.UserName == "forgetful");
        }

        /// <summary>
        /// With no saved settings every Members tab is listed visible, with UserTabId 0. Saving one
        /// tab stores the user's own override, which the next read returns.
        /// DeleteUserTabSettingsCommand for the workspace removes the override and brings the
        /// default back.
        /// </summary>
        [Fact]
        public void UserTabs_ListTheWorkspacesTabsWithTheUsersOwnSettings()
        {
            var tabs = DataSvc.GetCollection<UserTabDto>(DataSvc.CurrentUserId, WorkspaceTypeEnum.Members);
            // Members tabs come back as ids 1 through 11 in order.
            Assert.Equal(Enumerable.Range(1, 11), tabs.Select(t => t.WorkspaceTabId));
            Assert.All(tabs, t => Assert.True(t.IsVisibleEdit && t.UserTabId == 0));
            var dues = tabs.Single(t => t.WorkspaceTabId == 2);
            dues.IsLinkedToDatabase = false;
            dues.IsVisibleEdit = false;
            Save(dues);

            Assert.False(DataSvc.GetCollection<UserTabDto>(DataSvc.CurrentUserId, WorkspaceTypeEnum.Members).Single(t => t.WorkspaceTabId == 2).IsVisibleEdit);
            // Groups tabs come back in the sequence the routine returns, which is not ascending id
            // order.
            Assert.Equal(new[] { 20, 24, 21, 22, 23, 25, 26 }, DataSvc.GetCollection<UserTabDto>(DataSvc.CurrentUserId, WorkspaceTypeEnum.Groups).Select(t => t.WorkspaceTabId));
            Assert.True(DataSvc.Command(new DeleteUserTabSettingsCommand(WorkspaceTypeEnum.Members)).IsOk);
            Assert.True(DataSvc.GetCollection<UserTabDto>(DataSvc.CurrentUserId, WorkspaceTypeEnum.Members).Single(t => t.WorkspaceTabId == 2).IsVisibleEdit);
        }

        /// <summary>
        /// Member and group postings share the postings table, told apart by member_id or group_id.
        /// The quick search lists both, naming the member "Last, First" and the group by its name.
        /// DeletePostingsCommand removes dues and group dues only when each is chosen, and reports
        /// a count for each.
        /// </summary>
        [Fact]
        public void QuickSearchAndDeletePostings_CoverMemberAndGroupPostings()
        {
            // The two posting types differ in debit/credit code and AvailabilityId; the searches
            // below filter on exactly these.
            var dues = new PostingTypeListDto { PostingTypeName = "Test dues", DebitCreditType = "C", AvailabilityId = 1, IsActive = true, UpdatedDateTime = DateTime.Now };
            var groupDues = new PostingTypeListDto { PostingTypeName = "Test group dues", DebitCreditType = "D", AvailabilityId = 4, IsActive = true, UpdatedDateTime = DateTime.Now };
            Save(dues);
            Save(groupDues);
            var member = new MemberDto { FirstName = "Paula", LastName = "Payer" };
            Save(member);
            var group = new GroupDto { GroupName = "Paying Club" };
            Save(group);
            // The member and group postings themselves are written by those areas' routines; here they
            // go straight into the one postings table.
            Sql($"INSERT INTO postings (posting_type_id, date_posted, amount, check_number, member_id) VALUES ({dues.PostingTypeId}, '2031-05-02', 25, '101', {member.MemberId})");
            Sql($"INSERT INTO postings (posting_type_id, date_posted, amount, check_number, group_id) VALUES ({groupDues.PostingTypeId}, '2031-05-03', 40, '102', {group.GroupId})");

            // The last argument filters on the type's debit/credit code: "B" returns both the "C"
            // and the "D" posting. The third argument, when set, filters on AvailabilityId.
            var found = DataSvc.GetCollection<PostingQuickSearchResultDto>(new DateTime(2031, 5, 1), new DateTime(2031, 5, 31), null, "B");
            Assert.Equal(new[] { "Payer, Paula", "Paying Club" }, found.Select(p => p.AssociatedToName));
            // AvailabilityId comes from each posting's type as saved above: 1 for the member
            // posting, 4 for the group one.
            Assert.Equal(new[] { 1, 4 }, found.Select(p => p.AvailabilityId));
            // A null end date leaves the range open, and availability 4 with "D" finds only the
            // group posting.
            Assert.Equal("Paying Club", DataSvc.GetCollection<PostingQuickSearchResultDto>(new DateTime(2031, 5, 1), null, 4, "D").Single().AssociatedToName);
            Assert.Empty(DataSvc.GetCollection<PostingQuickSearchResultDto>(new DateTime(2031, 5, 1), null, 4, "C"));

            // Group dues are not included: the member's dues go, the group's posting stays.
            var settings = new MassPostDeleteSettingsDto { IsApplyToDues = true, RecordIdList = member.MemberId.ToString(), WorkspaceTypeId = (int)WorkspaceTypeEnum.Members };
            Assert.True(DataSvc.Command(new DeletePostingsCommand(settings)).IsOk);
            Assert.Equal(1, settings.ResultDuesTotal);
            // The same group posting, selected by check number, is kept while only dues are
            // chosen: the totals add to 0. Once group dues are chosen it goes, and the group total
            // becomes 1.
            settings = new MassPostDeleteSettingsDto { IsApplyToDues = true, CheckNumber = "102", WorkspaceTypeId = (int)WorkspaceTypeEnum.Groups };
            Assert.True(DataSvc.Command(new DeletePostingsCommand(settings)).IsOk);
            Assert.Equal(0, settings.ResultDuesTotal + settings.ResultGroupDuesTotal);
            settings = new MassPostDeleteSettingsDto { IsApplyToGroupDues = true, CheckNumber = "102", WorkspaceTypeId = (int)WorkspaceTypeEnum.Groups };
            Assert.True(DataSvc.Command(new DeletePostingsCommand(settings)).IsOk);
            Assert.Equal(1, settings.ResultGroupDuesTotal);
            // Both postings are gone, so the date-range search is empty again.
            Assert.Empty(DataSvc.GetCollection<PostingQuickSearchResultDto>(new DateTime(2031, 5, 1), new DateTime(2031, 5, 31), null, "B"));
        }

        /// <summary>
        /// SentMailWriterService stores one sent mail with a recipient row per member, plus its
        /// message, subject, priority and attachment names. The list, recipient and reload Gets
        /// read these back per member. Deleting the mail from one member's list removes only that
        /// member's recipient row.
        /// </summary>
        [Fact]
        public void SentMail_ListsRecipientsAndReloadsWhatTheWriterWrote()
        {
            var ada = new MemberDto { FirstName = "Ada", LastName = "Mailed", Email = "ada@example.org" };
            var bob = new MemberDto { FirstName = "Bob", LastName = "Mailed", Email = "bob@example.org" };
            Save(ada);
            Save(bob);
            var recipients = new List<EmailRecipientDto>
            {
                new EmailRecipientDto { RecordId = ada.MemberId, ToName = "Ada Mailed", ToAddress = "ada@example.org" },
                new EmailRecipientDto { RecordId = bob.MemberId, ToName = "Bob Mailed", ToAddress = "bob@example.org" }
            };
            // The container carries the recipients, workspace, e-mail type and attachment list
            // that the writer stores.
            var container = new EmailContainer(recipients, WorkspaceTypeEnum.Members, DataSvc, MefService.GetExportedValue<IExceptionService>())
            {
                EmailType = new EmailTypeDto { EmailTypeId = 1 }
            };
            container.AttachmentList.Add(new EmailAttachmentDto { FileName = "agenda.pdf" });
            // The priority id is looked up by its description instead of being written as a
            // number.
            var high = DataSvc.GetCollection<EmailPriorityDto>().Single(p => p.Description == "High");

            IResult written = new SentMailWriterService(DataSvc).WriteSentMail(container, "<html>Hello</html>", "Annual meeting", high.PriorityId, 0);
            Assert.True(written.IsOk, written.Message);

            // A range of today only, for the first member, finds the one mail, and it counts both
            // recipients.
            var mail = DataSvc.GetCollection<SentMailListDto>(ada.MemberId, (int)WorkspaceTypeEnum.Members, DateTime.Today, DateTime.Today).Single();
            Assert.Equal("Annual meeting", mail.Subject);
            Assert.Equal(2, mail.RecipientCount);
            Assert.Equal("High", mail.PriorityName);
            // Recipients come back in the order they were written.
            Assert.Equal(new[] { "Ada Mailed", "Bob Mailed" }, DataSvc.GetCollection<SentMailRecipientDto>(mail.SentEmailId).Select(r => r.SentToName));
            var reload = DataSvc.Get<SentMailReloadDto>(mail.SentEmailId);
            Assert.Equal("<html>Hello</html>", reload.Message);
            // Attachments reload as stored file-name text, here the single name.
            Assert.Equal("agenda.pdf", reload.AttachmentList);
            Assert.Contains(DataSvc.GetCollection<EmailRecipientListDto>(WorkspaceTypeEnum.MembershipList), r => r.MemberId == ada.MemberId && r.SentToAddress == "ada@example.org");
            Assert.Contains(DataSvc.GetCollection<EmailSenderListDto>(), s => s.UserSecId == DataSvc.CurrentUserId);
            // A range starting tomorrow with an open end excludes the mail sent today.
            Assert.Empty(DataSvc.GetCollection<SentMailListDto>(ada.MemberId, (int)WorkspaceTypeEnum.Members, DateTime.Today.AddDays(1), null));

            // Deleting it from Ada's list leaves it in Bob's.
            Assert.True(DataSvc.Delete(mail).IsOk);
            // With no date bounds the first member's list is now empty, while the second member
            // keeps the mail with one recipient.
            Assert.Empty(DataSvc.GetCollection<SentMailListDto>(ada.MemberId, (int)WorkspaceTypeEnum.Members, null, null));
            Assert.Equal(1, DataSvc.GetCollection<SentMailListDto>(bob.MemberId, (int)WorkspaceTypeEnum.Members, null, null).Single().RecipientCount);
        }

        /// <summary>
        /// A queue header and two messages are saved, then marked the way the sender marks them.
        /// The viewer Get with false lists only unsent messages, and with true all of them.
        /// Deleting a view row deletes that message.
        /// </summary>
        [Fact]
        public void QueuedMessages_AreListedUntilSentAndDeletedFromTheViewer()
        {
            var queue = new EmailQueueDto { Subject = "Queued", QueueDate = DateTime.Now, SentByUserId = DataSvc.CurrentUserId, WorkspaceTypeId = 1 };
            Save(queue);
            var first = new EmailQueueMsgDto { QueueId = queue.QueueId, ToName = "First", ToAddressList = "first@example.org", Message = "Hello first" };
            var second = new EmailQueueMsgDto { QueueId = queue.QueueId, ToName = "Second", ToAddressList = "second@example.org", Message = "Hello second" };
            Save(first);
            Save(second);

            // As the sender marks them: the queue is sending, then one message is sent.
            Assert.True(DataSvc.Command(new SetEmailQueueStatusDataCommand(queue.QueueId, EmailQueueStatus.Sending)).IsOk);
            // Message status takes both the message and its queue id.
            Assert.True(DataSvc.Command(new SetEmailQueueMessageStatusDataCommand(first, queue.QueueId, EmailQueueStatus.Sent)).IsOk);
            var unsent = DataSvc.GetCollection<EmailQueueViewMessageDto>(queue.QueueId, false);
            Assert.Equal("Second", unsent.Single().Recipient);
            Assert.Equal(new[] { "first@example.org", "second@example.org" }, DataSvc.GetCollection<EmailQueueViewMessageDto>(queue.QueueId, true).Select(m => m.RecipientEmail));
            // Deleting the unsent row removes the second message, so the all-messages list keeps
            // only the sent one.
            Assert.True(DataSvc.Delete(unsent.Single()).IsOk);
            Assert.Equal("First", DataSvc.GetCollection<EmailQueueViewMessageDto>(queue.QueueId, true).Single().Recipient);
        }

        /// <summary>
        /// With locking on, LockRecord stores a lock held by the current user. Reading it under a
        /// different user id names the admin as holder, the lock list shows the record's "Last,
        /// First" name, and UnlockRecord removes it. A second lock is then cleared by the startup
        /// driver, which also moves the expired status.
        /// </summary>
        [Fact]
        public void RecordLock_IsHeldByItsUserListedAndReleased()
        {
            // Status 1 with an end date three days past, so the expiration rule set below applies
            // to this member.
            var member = new MemberDto { FirstName = "Lara", LastName = "Locked", StatusId = 1, EndDate = DateTime.Today.AddDays(-3) };
            Save(member);
            var security = MefService.GetExportedValue<ISecurityService>();
            // Turned on only for this test; the finally block turns it off again.
            security.SetRecordLocking(true);
            try
            {
                Assert.True(security.LockRecord(WorkspaceTypeEnum.Members, member.MemberId, "Lara"));
                // Another user opening the record finds it held by this one.
                var other = DataSvc.Get<RecordLockDto>((int)WorkspaceTypeEnum.Members, member.MemberId, DataSvc.CurrentUserId + 100);
                Assert.False(other.IsLocked);
                Assert.Equal(MariaDbFixture.AdminUser, other.LockedByName);
                Assert.Contains(DataSvc.GetCollection<RecordLockDto>(), l => l.RecordId == member.MemberId && l.RecordName == "Locked, Lara");
                security.UnlockRecord(WorkspaceTypeEnum.Members, member.MemberId);
                Assert.DoesNotContain(DataSvc.GetCollection<RecordLockDto>(), l => l.RecordId == member.MemberId);

                // The startup driver releases the locks of the user logging in and applies the
                // status expiration rules: Active (1) ends with the end date and moves to Inactive (2).
                Assert.True(security.LockRecord(WorkspaceTypeEnum.Members, member.MemberId, "Lara"));
                // Gives status 1 its expiration rule and next status for this test only; finally
                // clears both.
                Sql("UPDATE lst_status SET expiration_rule_id = 2, next_status_id = 2 WHERE id = 1");
                Assert.True(DataSvc.Command(new StartupProcessDriverCommand()).IsOk);
                Assert.DoesNotContain(DataSvc.GetCollection<RecordLockDto>(), l => l.RecordId == member.MemberId);
                // The driver moved the member from status 1 to 2.
                Assert.Equal(2, DataSvc.Get<MemberDto>(member.MemberId).StatusId);
            }
            finally
            {
                Sql("UPDATE lst_status SET expiration_rule_id = NULL, next_status_id = NULL WHERE id = 1");
                security.SetRecordLocking(false);
            }
        }

        /// <summary>
        /// Writes one Opened entry for each distinct EventLogArea value. The log then names each of
        /// them: none falls back to generic "Area ..." text, and two values map to the names given.
        /// </summary>
        [Fact]
        public void EventLog_NamesEveryAreaAsTheEnumNamesIt()
        {
            // Distinct because enum members can share a value; writing a value twice would break
            // the count below.
            var areas = System.Enum.GetValues(typeof(EventLogArea)).Cast<int>().Distinct().ToList();
            foreach (var area in areas)
            {
                Assert.True(DataSvc.Command(new WriteEventLogCommand((EventLogArea)area, EventLogAction.Opened, "Area test " + area)).IsOk);
            }

            // Filtered by the text prefix so entries other tests wrote are not counted.
            var logged = DataSvc.GetCollection<EventLogDto>().Where(e => e.LogText.StartsWith("Area test ")).ToList();
            Assert.Equal(areas.Count, logged.Count);
            Assert.DoesNotContain(logged, e => e.AreaName.StartsWith("Area "));
            Assert.Equal("Change Password Mtnc - Opened", logged.Single(e => e.LogText == "Area test 31").AreaName);
            Assert.Equal("Frame - Opened", logged.Single(e => e.LogText == "Area test 25").AreaName);
        }

        /// <summary>
        /// Every visible preference's category exists, MembersNameFormat has the options "1" and
        /// "2", and the private-field-label parent has eight children. Setting label 03 shows up in
        /// PrivateFieldLabelsDto, while label 01 keeps its default text.
        /// </summary>
        [Fact]
        public void Preferences_HaveTheirCategoriesOptionsAndLabels()
        {
            int appType = (int)ApplicationTypeEnum.Standard;
            var categories = DataSvc.GetCollection<PreferenceCategoryDto>(appType);
            var preferences = DataSvc.GetCollection<PreferenceDto>(appType);
            Assert.NotEmpty(categories);
            Assert.All(preferences.Where(p => p.IsVisible), p => Assert.Contains(categories, c => c.CategoryId == p.CategoryId));
            Assert.Equal(new[] { "1", "2" }, DataSvc.GetCollection<PreferenceOptionDto>().Where(o => o.PreferenceId == (int)Preference.MembersNameFormat).Select(o => o.DataValue));
            // Children are preferences whose parent is the label parent, less the parent's own
            // row, which names itself as its parent.
            var labels = preferences.Where(p => p.ParentPreferenceId == (int)Preference.PrivateFieldLabelParent && p.PreferenceId != p.ParentPreferenceId);
            Assert.Equal(8, labels.Count());

            var label = DataSvc.GetPreference(Preference.PrivateFieldLabel03);
            label.PreferenceValue = "Locker";
            Assert.True(DataSvc.SetPreference(label).IsOk);
            var shown = DataSvc.Get<PrivateFieldLabelsDto>();
            Assert.Equal("Locker", shown.PrivateLabel03);
            Assert.Equal("Private 1", shown.PrivateLabel01);
        }
    }
}
