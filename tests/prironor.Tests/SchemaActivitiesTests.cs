/*
 * Tests the activity and front-desk database routines against a shared MariaDB fixture. Small
 * helpers save rows through the data service's Update and fail at once if a save is rejected. They
 * return the same object, so the id the save fills in can be passed to the rows that depend on it;
 * parents must therefore be saved before their children. Each test then reads rows back through
 * Get, GetCollection or Command and checks names, counts and sums. Names carry an "S4" prefix and
 * unusual surnames, and checks filter by the ids or names made here, so other rows in the shared
 * database do not disturb them.
 */
using System;
using System.Linq;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.Activities.Previews;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The activity and front-desk routines: rows written through the data layer's Modify calls,
    /// read back through the Gets the client uses.
    /// </summary>
    [Collection("MariaDb")]
    public class SchemaActivitiesTests
    {
        /// <summary>
        /// One fixture instance is shared by every class in the "MariaDb" xUnit collection, and
        /// tests in that collection do not run in parallel, so its connection and login are reused.
        /// </summary>
        private readonly MariaDbFixture _db;

        /// <summary>
        /// xUnit builds a new instance for each test, so this login runs before every test rather
        /// than once per class.
        /// </summary>
        public SchemaActivitiesTests(MariaDbFixture db)
        {
            _db = db;
            _db.LoginToTestDatabase();
        }

        private IDataService DataSvc => _db.DataSvc;

        /// <summary>
        /// Fails the test with the result's message and exception text when the save is not OK. The
        /// same instance comes back, so callers read the generated id from it; every helper below
        /// depends on that.
        /// </summary>
        private T Saved<T>(T dto) where T : class, IDto, new()
        {
            IResult result = DataSvc.Update(dto);
            Assert.True(result.IsOk, result.Message + " " + result.Ex);
            return dto;
        }

        private MemberDto Member(string first, string last, string displayId = null) =>
            Saved(new MemberDto { FirstName = first, LastName = last, DisplayId = displayId, UpdatedDate = DateTime.Now });

        /// <summary>
        /// The person takes the member's last name, so a surname search finds both the member and
        /// the person. The check-in flag decides whether the person shows up in front-desk
        /// searches.
        /// </summary>
        private PersonDto Person(MemberDto member, string first, bool isCheckinAllowed, string displayId = null) =>
            Saved(new PersonDto { MemberId = member.MemberId, FirstName = first, LastName = member.LastName, IsCheckinAllowed = isCheckinAllowed, DisplayId = displayId });

        private ActivityDto Activity(string name, int capacity = 0) =>
            Saved(new ActivityDto { ActivityName = name, Capacity = capacity, UpdatedDate = DateTime.Now });

        /// <summary>
        /// Role and status default to 0 when not given. An open attendance is one saved with no end
        /// date.
        /// </summary>
        private ActivityAttendanceDto Attend(ActivityDto activity, MemberDto member, DateTime start, DateTime? end = null, int roleId = 0, int statusId = 0) =>
            Saved(new ActivityAttendanceDto
            {
                AttendanceActivityId = activity.ActivityId, AttendanceMemberId = member.MemberId, AttendanceRoleId = roleId,
                AttendanceStatusId = statusId, AttendanceStartDate = start, AttendanceEndDate = end, UpdatedDate = DateTime.Now
            });

        /// <summary>
        /// The activity and attendance ids are copied from the attendance, so the posting is listed
        /// under that attendee. In these tests debits carry negative amounts and credits positive
        /// ones.
        /// </summary>
        private ActivityPostingDto Post(ActivityAttendanceDto attendance, PostingTypeListDto type, decimal amount) =>
            Saved(new ActivityPostingDto
            {
                ActivityId = attendance.AttendanceActivityId, AttendanceId = attendance.AttendanceId, PostingTypeId = type.PostingTypeId,
                Amount = amount, DatePosted = DateTime.Today, DateRecognized = DateTime.Today, UpdatedDate = DateTime.Now
            });

        /// <summary>
        /// Posting types are made available for activities; debitCredit is "D" or "C".
        /// </summary>
        private PostingTypeListDto PostingType(string name, string debitCredit) =>
            Saved(new PostingTypeListDto
            {
                PostingTypeName = name, DebitCreditType = debitCredit, AvailabilityId = (int)PostingAvailabilityType.Activities,
                IsActive = true, UpdatedDateTime = DateTime.Now
            });

        [Fact]
        public void Attendance_ListsOneActivityWithNames_AndTheFrontDeskChecksInAndOut()
        {
            var role = Saved(new AttendanceRoleListDto { AttendanceRoleName = "S4 Player", IsDefault = true });
            var status = Saved(new AttendanceStatusListDto { AttendanceStatusName = "S4 Registered", IsAttendee = true, IsDefault = true });
            var ada = Member("Ada", "Quixworth");
            var ben = Member("Ben", "Quixworth");
            var pip = Person(ada, "Pip", true);
            var chess = Activity("S4 Chess");
            var go = Activity("S4 Go");
            // Ada's chess attendance gets the role and status made above, so the read-back can
            // show their names. Ben is placed at Go so he must be left out of the chess list.
            var adaAtChess = Attend(chess, ada, DateTime.Now, null, role.AttendanceRoleId, status.AttendanceStatusId);
            Attend(go, ben, DateTime.Now);
            // Pip's row is saved through the front-desk DTO. It carries Ada's member id plus Pip's
            // person id, so it counts as the person's attendance rather than Ada's.
            var pipAtChess = Saved(new FrontDeskAttendanceDto
            {
                AttendanceActivityId = chess.ActivityId, AttendanceMemberId = ada.MemberId, AttendancePersonId = pip.PersonId,
                AttendanceStatusId = status.AttendanceStatusId, AttendanceStartDate = DateTime.Now, UpdatedDate = DateTime.Now
            });
            Saved(new ActivityGuestDto { ActivityId = chess.ActivityId, GuestOfAttendanceId = adaAtChess.AttendanceId, GuestName = "Gus", UpdatedDate = DateTime.Now });

            // Only Ada's row and Pip's row belong to chess; Ben's attendance at Go is excluded,
            // which gives a count of 2.
            var attendance = DataSvc.GetCollection<ActivityAttendanceDto>(chess.ActivityId);
            Assert.Equal(2, attendance.Count);
            Assert.All(attendance, a => Assert.Equal("S4 Chess", a.ActivityName));
            var adaRow = attendance.Single(a => a.AttendanceId == adaAtChess.AttendanceId);
            Assert.Contains("Ada", adaRow.AttendeeName);
            Assert.Equal("S4 Player", adaRow.AttendanceRoleName);
            Assert.Equal("S4 Registered", adaRow.AttendanceStatusName);
            Assert.Contains("Pip", attendance.Single(a => a.AttendanceId == pipAtChess.AttendanceId).AttendeeName);
            Assert.Equal(pip.PersonId, attendance.Single(a => a.AttendanceId == pipAtChess.AttendanceId).AttendancePersonId);

            // Guests are looked up by activity and host attendance. Gus hangs off Ada's row only,
            // so Pip's lookup is empty.
            Assert.Single(DataSvc.GetCollection<ActivityGuestDto>(chess.ActivityId, adaAtChess.AttendanceId));
            Assert.Empty(DataSvc.GetCollection<ActivityGuestDto>(chess.ActivityId, pipAtChess.AttendanceId));
            Assert.Contains(DataSvc.GetCollection<ActivityListDto>(), a => a.ActivityId == go.ActivityId && a.ActivityName == "S4 Go");

            // The role and status created above are flagged as defaults. The check only requires
            // the returned default ids to point at some row marked default, not at the rows made
            // here.
            var defaults = DataSvc.Get<ActivityAttendanceDefaultsDto>();
            Assert.Contains(DataSvc.GetCollection<AttendanceRoleListDto>(), r => r.AttendanceRoleId == defaults.AttendanceRoleId && r.IsDefault);
            Assert.Contains(DataSvc.GetCollection<AttendanceStatusListDto>(), s => s.AttendanceStatusId == defaults.AttendanceStatusId && s.IsDefault);

            // The member's own open attendance, without the person's; the guest is counted.
            var open = DataSvc.GetCollection<FrontDeskAttendanceDto>(chess.ActivityId, ada.MemberId, null, true).Single();
            Assert.Equal(adaAtChess.AttendanceId, open.AttendanceId);
            Assert.Equal(1, open.GuestCount);

            // After the checkout, the open-only query (last argument true) is empty for Ada. The
            // all-records query (false) shows her row with an end date. Pip's open row, found by
            // passing his person id, is untouched.
            IResult checkedOut = DataSvc.Command(new CheckOutUnattendedCommand(ada.MemberId, 0, chess.ActivityId));
            Assert.True(checkedOut.IsOk, checkedOut.Message);
            Assert.Empty(DataSvc.GetCollection<FrontDeskAttendanceDto>(chess.ActivityId, ada.MemberId, null, true));
            Assert.NotNull(DataSvc.GetCollection<FrontDeskAttendanceDto>(chess.ActivityId, ada.MemberId, null, false).Single().AttendanceEndDate);
            Assert.Single(DataSvc.GetCollection<FrontDeskAttendanceDto>(chess.ActivityId, ada.MemberId, pip.PersonId, true));
        }

        [Fact]
        public void SummaryTotalsAndPreviews_CountAttendanceAndSumPostings()
        {
            // Worked numbers: fee -25 and payment 20 give a credit balance of 20, a debit balance
            // of -25 and a total of -5. One member with two attendances gives unique 1 and total
            // 2, and Gil adds one guest.
            var fee = PostingType("S4 Fee", "D");
            var payment = PostingType("S4 Payment", "C");
            var cora = Member("Cora", "Quillfeather");
            var dinner = Activity("S4 Dinner", 30);
            // The first attendance starts at 18:00 and stays open. The second runs from 19:00 to
            // 21:00. Both fall today.
            var first = Attend(dinner, cora, DateTime.Today.AddHours(18));
            var second = Attend(dinner, cora, DateTime.Today.AddHours(19), DateTime.Today.AddHours(21));
            Saved(new ActivityGuestDto { ActivityId = dinner.ActivityId, GuestOfAttendanceId = first.AttendanceId, GuestName = "Gil", UpdatedDate = DateTime.Now });
            Post(first, fee, -25m);
            Post(first, payment, 20m);

            var summary = DataSvc.Get<FrontDeskActivitySummaryDto>(dinner.ActivityId);
            Assert.Equal(new[] { 20m, -25m, -5m }, new[] { summary.CreditBalance, summary.DebitBalance, summary.Total });
            Assert.Equal(new[] { 1L, 2L, 1L }, new[] { summary.UniqueAttendanceCount, summary.TotalAttendanceCount, summary.GuestCount });
            // The summary's start date is the earliest attendance start, 18:00.
            Assert.Equal(first.AttendanceStartDate, summary.ActivityStartDate);

            var totals = DataSvc.Get<ActivityTotalsDto>(dinner.ActivityId);
            Assert.Equal((short)30, totals.Capacity);
            // The total count of 3 is the two attendances plus one guest. Capacity comes back as a
            // short.
            Assert.Equal(3, totals.TotalCount);
            Assert.Equal(-5m, totals.Balance);

            var counts = DataSvc.Get<PreviewActivitySummaryCountsDto>(dinner.ActivityId);
            // Headcount 2 counts attendance rows, guest count is 1, and day count is 1 because
            // both attendances start on the same day.
            Assert.Equal(new long?[] { 30, 2, 1, 1 }, new long?[] { counts.Capacity, counts.Headcount, counts.GuestCount, counts.DayCount });
            Assert.Equal(-5m, counts.Balance);
            var preview = DataSvc.Get<PreviewActivitySummaryDto>(dinner.ActivityId);
            Assert.Equal(new[] { -25m, 20m }, new[] { preview.SumDebits, preview.SumCredits });
            Assert.Equal(2, preview.CountAttendance);

            // Only the 20 payment appears among paid attendees, as a single row.
            Assert.Equal(20m, DataSvc.GetCollection<PreviewActivityAttendeesPaidDto>(dinner.ActivityId).Single().Amount);
            Assert.Equal(2, DataSvc.GetCollection<PreviewActivityAttendeesPaidOptDto>(dinner.ActivityId).Count);
            Assert.Equal(2, DataSvc.GetCollection<PreviewActivityPostingsDto>(dinner.ActivityId).Count);
            // Both attendances were saved with status 0, so they form one group with a count of 2.
            Assert.Equal(2, DataSvc.GetCollection<PreviewActivityAttendStatusCountsDto>(dinner.ActivityId).Single().Count);

            // The postings are kept under the attendee: the member's id and name, the posting type's name.
            var postings = DataSvc.GetCollection<ActivityPostingDto>(dinner.ActivityId, first.AttendanceId);
            Assert.Equal(2, postings.Count);
            Assert.All(postings, p => Assert.Equal(cora.MemberId, p.MemberId));
            Assert.Contains(postings, p => p.PostingTypeName == "S4 Fee" && p.AssociatedToName.Contains("Cora"));
            // The second attendance has no postings, since both were posted against the first.
            Assert.Empty(DataSvc.GetCollection<ActivityPostingDto>(dinner.ActivityId, second.AttendanceId));

            var record = DataSvc.GetCollection<FrontDeskAttendanceDto>(dinner.ActivityId, cora.MemberId, null, false);
            // The first attendance's posting balance is -25 + 20 = -5.
            Assert.Equal(-5m, record.Single(a => a.AttendanceId == first.AttendanceId).PostingBalance);
            var today = DataSvc.GetCollection<FrontDeskAttendanceSummaryDto>(dinner.ActivityId, DateTime.Today);
            // Ordered by start, the 18:00 row hosts Gil (1 guest) and the 19:00 row has none (0).
            // Querying yesterday returns nothing.
            Assert.Equal(new[] { 1L, 0L }, today.OrderBy(a => a.AttendanceStartDate).Select(a => a.GuestCount));
            Assert.Empty(DataSvc.GetCollection<FrontDeskAttendanceSummaryDto>(dinner.ActivityId, DateTime.Today.AddDays(-1)));
        }

        [Fact]
        public void FrontDeskSearch_FindsByLastNameAndId_AndTheKioskCountsOpenCheckIns()
        {
            // All three records share the surname Quorrick. Only Hidden has check-in disallowed.
            var zeb = Member("Zebulon", "Quorrick", "S4-300");
            var quinn = Person(zeb, "Quinn", true, "S4-300-1");
            Person(zeb, "Hidden", false, "S4-300-2");
            var pool = Activity("S4 Pool");

            // The second argument searches by last name with "Quorr". Two of the three Quorrick
            // records come back, the member and Quinn, so the person with check-in off is left
            // out.
            var byName = DataSvc.GetCollection<FrontDeskSearchResultDto>(null, "Quorr", null, null, null, null, null, null, null);
            Assert.Equal(2, byName.Count);
            var quinnRow = byName.Single(r => !r.IsMemberRecord);
            Assert.Equal(new[] { zeb.MemberId, quinn.PersonId }, new[] { quinnRow.MemberId, quinnRow.PersonId });
            // The first argument matches the display id exactly: "S4-300" returns only the member,
            // not the "S4-300-1" or "S4-300-2" persons.
            Assert.Equal("S4-300", DataSvc.GetCollection<FrontDeskSearchResultDto>("S4-300", null, null, null, null, null, null, null, null).Single().DisplayId);
            // The last argument restricts the search to one member id and yields a single row.
            Assert.Single(DataSvc.GetCollection<FrontDeskSearchResultDto>(null, null, null, null, null, null, null, null, zeb.MemberId));

            var quick = DataSvc.GetCollection<AttendeeQuickSearchResultDto>(null, "Quorr", null, null, null, null, null);
            // The attendee types are sorted by name so the order of the results does not matter.
            Assert.Equal(new[] { "Member", "Person" }, quick.Select(r => r.AttendeeType.ToString()).OrderBy(t => t));
            Assert.Equal(zeb.MemberId, quick.Single(r => r.AttendeeType == AttendeeTypeEnum.Person).ParentMemberId);

            // The kiosk looks up a display id for one activity and day. Before any open attendance
            // exists, it suggests checking in.
            var kiosk = DataSvc.Get<FrontDeskUnattendedSearchResultDto>(pool.ActivityId, "S4-300-1", DateTime.Today);
            Assert.Equal(quinn.PersonId, kiosk.PersonId);
            Assert.Equal(UnattendedOperatingMode.CheckIn, kiosk.SmartModeAction);
            // No end date is given, so this attendance stays open for Quinn.
            Saved(new FrontDeskAttendanceDto
            {
                AttendanceActivityId = pool.ActivityId, AttendanceMemberId = zeb.MemberId, AttendancePersonId = quinn.PersonId,
                AttendanceStartDate = DateTime.Now, UpdatedDate = DateTime.Now
            });
            kiosk = DataSvc.Get<FrontDeskUnattendedSearchResultDto>(pool.ActivityId, "S4-300-1", DateTime.Today);
            // Quinn now has one open check-in. The member's own id reports 0 because the open row
            // belongs to the person.
            Assert.Equal(1, kiosk.OpenCheckInCount);
            Assert.Equal(0, DataSvc.Get<FrontDeskUnattendedSearchResultDto>(pool.ActivityId, "S4-300", DateTime.Today).OpenCheckInCount);
            // A lookup by the display id of the person with check-in off returns a result whose
            // MemberId is 0.
            Assert.Equal(0, DataSvc.Get<FrontDeskUnattendedSearchResultDto>(pool.ActivityId, "S4-300-2", DateTime.Today).MemberId);
        }

        [Fact]
        public void NotFoundLog_IsWrittenReadWithNamesAndDeleted()
        {
            var gym = Activity("S4 Gym");
            // The log entry is tied to the logged-in user and the gym activity.
            var entry = Saved(new UnattendedNotFoundLogDto
            {
                UserSecId = DataSvc.CurrentUserId, ActivityId = gym.ActivityId, SearchDate = DateTime.Now, SearchValue = "S4-missing"
            });

            var logged = DataSvc.GetCollection<UnattendedNotFoundLogDto>().Single(l => l.Id == entry.Id);
            // The read-back adds the user's name and the activity name to the stored search value.
            Assert.Equal(new[] { "S4-missing", MariaDbFixture.AdminUser, "S4 Gym" }, new[] { logged.SearchValue, logged.UserName, logged.ActivityName });

            Assert.True(DataSvc.Delete(logged).IsOk);
            Assert.DoesNotContain(DataSvc.GetCollection<UnattendedNotFoundLogDto>(), l => l.Id == entry.Id);
        }

        [Fact]
        public void CopyActivity_CopiesSettingsAttendanceAndPostings()
        {
            var fee = PostingType("S4 Copy Fee", "D");
            var dora = Member("Dora", "Quenby");
            var camp = Activity("S4 Camp", 12);
            var attendance = Attend(camp, dora, DateTime.Today.AddHours(9));
            Post(attendance, fee, -40m);
            // An automatic posting rule and a status attendance limit are saved as activity
            // settings, so the copy has settings to carry over.
            Saved(new ActivityAttendanceAutoPostDto { ActivityId = camp.ActivityId, PostingTypeId = fee.PostingTypeId, Amount = -40m, IsActive = true });
            Saved(new ActivityStatusAttendanceLimitDto { ActivityId = camp.ActivityId, AttendanceLimit = 5 });

            IResult copied = DataSvc.Command(new CopyActivityCommand(new CopyActivityDto
            {
                OldActivityId = camp.ActivityId, NewName = "S4 Camp 2", IsCopyAttendance = true, IsCopyPostings = true
            }));
            Assert.True(copied.IsOk, copied.Message + " " + copied.Ex);
            // On success, the command's OK return value holds the new activity's id.
            int newId = (int)copied.OkReturnValue;

            Assert.Equal(12, DataSvc.Get<ActivityDto>(newId).Capacity);
            var newAttendance = DataSvc.GetCollection<ActivityAttendanceDto>(newId).Single();
            // The attendance is copied into a new row, not moved, so its id differs.
            Assert.NotEqual(attendance.AttendanceId, newAttendance.AttendanceId);
            var newPosting = DataSvc.GetCollection<ActivityPostingDto>(newId, newAttendance.AttendanceId).Single();
            Assert.Equal(new[] { -40m }, new[] { newPosting.Amount });
            // The copied auto-post rule still names its posting type.
            Assert.Equal("S4 Copy Fee", DataSvc.GetCollection<ActivityAttendanceAutoPostDto>(newId).Single().PostingTypeName);
            Assert.Equal(5, DataSvc.GetCollection<ActivityStatusAttendanceLimitDto>(newId).Single().AttendanceLimit);
            // The source activity still has exactly one posting, so the copy leaves it unchanged.
            Assert.Single(DataSvc.GetCollection<ActivityPostingDto>(camp.ActivityId, null));

            // With neither copy flag set, the new activity gets no attendance and no postings.
            copied = DataSvc.Command(new CopyActivityCommand(new CopyActivityDto { OldActivityId = camp.ActivityId, NewName = "S4 Camp 3" }));
            Assert.True(copied.IsOk, copied.Message);
            Assert.Empty(DataSvc.GetCollection<ActivityAttendanceDto>((int)copied.OkReturnValue));
            Assert.Empty(DataSvc.GetCollection<ActivityPostingDto>((int)copied.OkReturnValue, null));
        }
    }
}
