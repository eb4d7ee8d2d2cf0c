/*
 * Member, group and posting rows are built with small helpers that save through Update and hand
 * back the saved object with its generated id. Each test then drives the data layer through Update
 * or a Command and reads the results back through Get and GetCollection. The fixed field values
 * NewMember and NewAddress write are the same values later assertions expect: the e-mail built
 * from the first name, zip "CB7" and phone "555-0101". All tests share one database and never
 * remove their rows, so each one picks out its own rows by id or by unique names.
 */
using System;
using System.Linq;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Members.Previews;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The member and group routines of prironor.Schema: rows written through the data layer's Modify
    /// calls and commands, read back through the Gets, previews and searches the client uses.
    /// </summary>
    [Collection("MariaDb")]
    public class SchemaMembersGroupsTests
    {
        /// <summary>
        /// Shared by the "MariaDb" collection, so rows left by other tests remain visible.
        /// </summary>
        private readonly MariaDbFixture _db;

        public SchemaMembersGroupsTests(MariaDbFixture db)
        {
            _db = db;
            // Runs before every test, since xUnit makes a new instance per test.
            _db.LoginToTestDatabase();
        }

        private IDataService DataSvc => _db.DataSvc;

        /// <summary>
        /// Returns the same object so that calls can chain and read the id Update filled in. The
        /// failure message names the type being saved.
        /// </summary>
        private T Save<T>(T dto) where T : class, IDto, new()
        {
            var result = DataSvc.Update(dto);
            Assert.True(result.IsOk, typeof(T).Name + ": " + result.Message + " " + result.Ex);
            return dto;
        }

        /// <summary>
        /// The e-mail is derived from the first name, and the copy and membership tests later
        /// assert it by that value.
        /// </summary>
        private MemberDto NewMember(string first, string last, int statusId = 1) =>
            Save(new MemberDto { FirstName = first, LastName = last, StatusId = statusId, Email = first + "@example.org" });

        /// <summary>
        /// Defaults to the current address of type 1. Its zip and phone values are matched by the
        /// search and preview assertions.
        /// </summary>
        private AddressDto NewAddress(int recordId, int cityId, WorkspaceTypeEnum workspace = WorkspaceTypeEnum.Member, bool current = true, int typeId = 1) =>
            Save(new AddressDto { RecordId = recordId, WorkspaceTypeId = (int)workspace, AddressTypeId = typeId, Address = "1 Main St", CityId = cityId, Zip = "CB7", HomePhone = "555-0101", IsCurrentAddress = current });

        private int NewCity(string name) => Save(new CityListDto { CityName = name }).CityId;

        [Fact]
        public void Membership_JoinedOnEitherSideIsReadOnTheOther()
        {
            var member = NewMember("Grace", "Hopper");
            var group = Save(new GroupDto { GroupName = "Compiler Club" });

            // Written from the group side and then read from the member side, where the group
            // appears as ClubId and ClubIdName.
            Save(new GroupMembershipDto { GroupId = group.GroupId, MemberId = member.MemberId, StartDate = new DateTime(2024, 1, 1) });
            var rel = DataSvc.GetCollection<MemberGroupRelDto>(member.MemberId).Single();
            Assert.Equal(group.GroupId, rel.ClubId);
            Assert.Equal("Compiler Club", rel.ClubIdName);
            Assert.Equal(new DateTime(2024, 1, 1), rel.RelStartDate);

            var other = NewMember("Alan", "Turing");
            // Now written from the member side and read from the group side.
            Save(new MemberGroupRelDto { ClubId = group.GroupId, MemberId = other.MemberId });
            var memberships = DataSvc.GetCollection<GroupMembershipDto>(group.GroupId);
            // Names come back as "Last, First" and are sorted here, so row order does not matter.
            Assert.Equal(new[] { "Hopper, Grace", "Turing, Alan" }, memberships.Select(m => m.MemberName).OrderBy(n => n));
            Assert.Contains(memberships, m => m.MemberId == other.MemberId && m.EmailAddress == "Alan@example.org");

            Assert.Equal("Compiler Club", DataSvc.GetCollection<PreviewMemberRelatedGroupsDto>(other.MemberId).Single().GroupName);
            Assert.Contains(DataSvc.GetCollection<GroupNameListDto>(), g => g.GroupId == group.GroupId);
            Assert.Contains(DataSvc.GetCollection<MemberNameListDto>(), m => m.MemberId == other.MemberId && m.FullName == "Turing, Alan");
        }

        [Fact]
        public void BulkUpdate_ChangesTheCityOfTwoMembers()
        {
            // The second member starts with no address. It is still expected to end with exactly
            // one, set to York, so the address update adds an address where the member lacks that
            // type.
            int ely = NewCity("Ely"), york = NewCity("York");
            var first = NewMember("Bulk", "One");
            var second = NewMember("Bulk", "Two");
            var untouched = NewMember("Bulk", "Three");
            foreach (var m in new[] { first, untouched }) NewAddress(m.MemberId, ely);

            // The comma-separated id list leaves out the third member, whose address must stay in
            // Ely.
            string ids = first.MemberId + "," + second.MemberId;
            foreach (var update in new[]
                     {
                         new BulkUpdateDto { UpdateTargetId = (int)MemberBulkUpdType.Address, AddressTypeId = 1, ColumnName = "city_id", Value = york.ToString() },
                         new BulkUpdateDto { UpdateTargetId = (int)MemberBulkUpdType.General, ColumnName = "comments", Value = "renewed", IsAppendValue = true },
                         new BulkUpdateDto { UpdateTargetId = (int)MemberBulkUpdType.General, ColumnName = "mail_flag", Value = "N" }
                     })
            {
                // As ListBulkUpd*ViewModel.ProcessUpdates sends each change.
                update.MemberIdList = ids;
                update.IsLinkedToDatabase = true;
                // The dto is marked dirty before saving.
                update.SetDirty();
                Save(update);
            }

            foreach (var m in new[] { first, second })
            {
                Assert.Equal(york, DataSvc.GetCollection<AddressDto>(m.MemberId, (int)WorkspaceTypeEnum.Member).Single().CityId);
                var saved = DataSvc.Get<MemberDto>(m.MemberId);
                // The comments start empty, so appending "renewed" leaves exactly "renewed".
                Assert.Equal("renewed", saved.Comments);
                // mail_flag "N" reads back as IsIncludeInMailings false.
                Assert.False(saved.IsIncludeInMailings);
            }
            Assert.Equal(ely, DataSvc.GetCollection<AddressDto>(untouched.MemberId, (int)WorkspaceTypeEnum.Member).Single().CityId);

            // A ColumnName that is not a known column, here one carrying SQL text, must make
            // Update report an error.
            var unknown = new BulkUpdateDto { UpdateTargetId = (int)MemberBulkUpdType.General, ColumnName = "id` = 0 --", Value = "1", MemberIdList = ids };
            Assert.True(DataSvc.Update(unknown).IsError);
        }

        [Fact]
        public void MassPosting_PostsTheAmountOfEachSource()
        {
            // The charge type's MinAmount of 25 feeds the minimum-amount posting. The payment
            // type's IsGenerateReceipt gives the first posting a receipt number.
            var charge = Save(new PostingTypeListDto { PostingTypeName = "Test Dues", DebitCreditType = "D", AvailabilityId = 1, MinAmount = 25, MaxAmount = 90, IsActive = true });
            var payment = Save(new PostingTypeListDto { PostingTypeName = "Test Payment", DebitCreditType = "C", AvailabilityId = 1, IsGenerateReceipt = true, IsActive = true });
            // Set up directly: sp_LST_ModifyStatus (the lists' area) asks for a column StatusCodeListDto does not send.
            int gold = Convert.ToInt32(DataSvc.GetRawDataSet("status",
                "insert into lst_status (statusname, display_code, yearly_dues) values ('Gold', 'G', 120); select last_insert_id()").Tables[0].Rows[0][0]);
            var member = NewMember("Mass", "Posting");

            // Every entry posts under availability 1 and names both zero-balance posting types,
            // which the last entry uses.
            MemberMassPostSettingsDto Settings(int entryType, int source, int typeId, decimal? amount) => new MemberMassPostSettingsDto
            {
                MemberId = member.MemberId, AvailabilityTypeId = 1, EntryTypeId = entryType, AmountSourceId = source, PostingTypeId = typeId,
                Amount = amount, StatusSourceId = 1, ZeroBalanceDebitPostingTypeId = charge.PostingTypeId, ZeroBalanceCreditPostingTypeId = payment.PostingTypeId
            };
            // Entry type 1 with amount source 1 posts the given amount as a credit: +50.
            var specific = Settings(1, 1, payment.PostingTypeId, 50m);
            specific.IsMarkForPrinting = true;
            // Made in posting order: each takes its posted date (to the second) when it is made.
            var minimum = Settings(1, 2, charge.PostingTypeId, null);
            // Amount source 4 with status source 2 takes Gold's yearly dues as a debit (-120),
            // then moves the member to Gold with the new end date.
            var statusDues = Settings(1, 4, charge.PostingTypeId, null);
            statusDues.StatusSourceId = 2;
            statusDues.StatusId = gold;
            statusDues.IsUpdateStatus = true;
            statusDues.NewEndDate = new DateTime(2030, 12, 31);
            // The last entry, type 2, evens the balance. 50 - 25 - 120 = -95, so it posts +95
            // under the zero-balance credit type, which the next check confirms.
            foreach (var settings in new[] { specific, minimum, statusDues, Settings(2, 1, 0, null) })
            {
                Save(settings);
            }

            var postings = DataSvc.GetCollection<MemberPostingDto>(member.MemberId, PostingAvailabilityType.Dues);
            // The order follows the order the entries were saved in.
            Assert.Equal(new[] { 50m, -25m, -120m, 95m }, postings.Select(p => p.Amount));
            Assert.Equal(payment.PostingTypeId, postings.Last().PostingTypeId);
            Assert.NotNull(postings.First().ReceiptNumber);
            Assert.Equal("Y", postings.First().PrintReceiptCode);
            Assert.Equal("Gold", postings[2].StatusName);
            // Availability 1 postings land under Dues and not under Donations.
            Assert.Empty(DataSvc.GetCollection<MemberPostingDto>(member.MemberId, PostingAvailabilityType.Donations));

            var saved = DataSvc.Get<MemberDto>(member.MemberId);
            Assert.Equal(gold, saved.StatusId);
            Assert.Equal(new DateTime(2030, 12, 31), saved.EndDate);
            var history = DataSvc.GetCollection<MemberStatusHistoryDto>(member.MemberId);
            Assert.Equal(new[] { "Active", "Gold" }, history.Select(h => h.StatusName));
            // The earlier Active row is closed with a ToDate when Gold starts.
            Assert.NotNull(history.First().ToDate);

            var groupDues = Save(new PostingTypeListDto { PostingTypeName = "Test Group Dues", DebitCreditType = "D", AvailabilityId = 4, MinAmount = 40, IsActive = true });
            var group = Save(new GroupDto { GroupName = "Posting Group" });
            Save(new GroupMassPostSettingsDto { GroupId = group.GroupId, EntryTypeId = 1, AmountSourceId = 2, PostingTypeId = groupDues.PostingTypeId });
            // Group dues use availability 4 and the minimum-amount source, giving -40.
            Assert.Equal(-40m, DataSvc.GetCollection<GroupPostingDto>(group.GroupId, (int)PostingAvailabilityType.GroupDues).Single().Amount);
        }

        [Fact]
        public void DuplicateAndQuickSearch_FindTheRightMember()
        {
            int ely = NewCity("Ely"), york = NewCity("York");
            var bee = NewMember("Quincy", "Bee");
            var bell = NewMember("Quincy", "Bell");
            NewAddress(bee.MemberId, ely);
            NewAddress(bell.MemberId, york);

            // The leading space and mixed case must not matter. The last name must match exactly,
            // so Bell is not found.
            var duplicate = DataSvc.GetCollection<DuplicateMemberDto>(" quincy", "BEE").Single();
            Assert.Equal(bee.MemberId, duplicate.MemberId);
            Assert.Contains("Ely", duplicate.Address);

            // Searching by a first-name prefix plus York's id as text finds only Bell.
            var found = DataSvc.GetCollection<MemberQuickSearchResultDto>("Quin", null, null, york.ToString(), null, null, null).Single();
            Assert.Equal(bell.MemberId, found.RecordId);
            Assert.Equal("Bell, Quincy", found.FullName);
            // The wildcard first name, the "Be" last-name prefix and the "CB" zip prefix together
            // match both members.
            Assert.Equal(2, DataSvc.GetCollection<MemberQuickSearchResultDto>("quin*", "Be", null, null, null, "CB", null).Count);

            var drawn = DataSvc.GetCollection<RandomMemberDto>(bell.MemberId + "," + bee.MemberId, 1);
            // Drawing 1 from the two ids is expected to return Bell, the first id listed.
            Assert.Equal(bell.MemberId, drawn.Single().MemberId);
        }

        [Fact]
        public void Previews_OfAMemberComputeFromItsRows()
        {
            var member = NewMember("Preview", "Person");
            NewAddress(member.MemberId, NewCity("Ely"));
            // AvailabilityId 2 is why the preview filter "2" returns this posting and "1" returns
            // nothing.
            var type = Save(new PostingTypeListDto { PostingTypeName = "Preview Gift", DebitCreditType = "C", AvailabilityId = 2, IsActive = true });
            Save(new MemberPostingDto { MemberId = member.MemberId, PostingTypeId = type.PostingTypeId, Amount = 15, DatePosted = DateTime.Today, DateRecognized = DateTime.Today });
            Save(new PersonDto { MemberId = member.MemberId, FirstName = "Kid", LastName = "Person", BirthDate = DateTime.Today.AddYears(-7) });

            var address = DataSvc.Get<PreviewMemberAddressDto>(member.MemberId, false);
            // The formatted address is the street line, then city and zip, separated by a newline.
            Assert.Equal(new[] { "1 Main St", "Ely CB7" }, address.FormattedAddress.Split('\n'));
            Assert.Equal("555-0101", DataSvc.Get<PreviewMemberContactDto>(member.MemberId).HmPhone);
            Assert.Equal("Person, Preview", DataSvc.Get<PreviewMemberContactNameAddressDto>(member.MemberId).MemberName);
            Assert.Equal(15m, DataSvc.GetCollection<PreviewMemberPostingsDto>(member.MemberId, "2").Single().Amount);
            Assert.Empty(DataSvc.GetCollection<PreviewMemberPostingsDto>(member.MemberId, "1"));
            var person = DataSvc.GetCollection<PreviewMemberFriendsFamilyDto>(member.MemberId).Single();
            Assert.Equal("Kid Person", person.FullName);
            // The birth date is exactly seven years before today, so the age shows as 7.
            Assert.Equal("Age: 7", person.Age);
        }

        [Fact]
        public void CopyMemberAndGroup_CopyTheCurrentAddress()
        {
            int ely = NewCity("Ely"), york = NewCity("York");
            var member = NewMember("Copy", "Source");
            NewAddress(member.MemberId, ely);
            // A second, non-current York address of type 2 must not be copied because
            // IsCurrentAddressOnly is set.
            NewAddress(member.MemberId, york, current: false, typeId: 2);

            var copied = DataSvc.Command(new CopyMemberCommand(new CopyMemberDto
            {
                OldMemberId = member.MemberId, NewFirstName = "Copy", NewLastName = "Target", NewDisplayId = "C-1", IsCurrentAddressOnly = true
            }));
            Assert.True(copied.IsOk, copied.Message + " " + copied.Ex);
            // The command returns the new member's id in OkReturnValue.
            int newId = (int)copied.OkReturnValue;
            Assert.Equal(ely, DataSvc.GetCollection<AddressDto>(newId, (int)WorkspaceTypeEnum.Member).Single().CityId);
            Assert.Equal("Copy@example.org", DataSvc.Get<MemberDto>(newId).Email);
            // The copy starts with a single status history row.
            Assert.Single(DataSvc.GetCollection<MemberStatusHistoryDto>(newId));

            var group = Save(new GroupDto { GroupName = "Copy Group", Comments = "kept" });
            NewAddress(group.GroupId, york, WorkspaceTypeEnum.Group);
            // The group copy is expected to carry over its address and its comments.
            var groupCopied = DataSvc.Command(new CopyGroupCommand(new CopyGroupDto { OldGroupId = group.GroupId, NewGroupName = "Copy Group 2" }));
            Assert.True(groupCopied.IsOk, groupCopied.Message + " " + groupCopied.Ex);
            int newGroupId = (int)groupCopied.OkReturnValue;
            Assert.Equal(york, DataSvc.GetCollection<AddressDto>(newGroupId, (int)WorkspaceTypeEnum.Group).Single().CityId);
            Assert.Equal("kept", DataSvc.Get<GroupDto>(newGroupId).Comments);
        }

        [Fact]
        public void DefaultMemberId_TakesPreloadedIdsThenTheNextNumber()
        {
            Save(new MemberDto { DisplayId = "970000", LastName = "Highest" });
            int user = DataSvc.CurrentUserId;
            // With 970000 saved, the next numeric id is expected to be 970001.
            Assert.Equal("970001", DataSvc.Get<DefaultMemberIdDto>(user).NewDisplayId);

            var generated = DataSvc.Command(new GenerateMemberIdRangeCommand(new MemberIdRangeDto { StartingValue = 980001, EndingValue = 980002 }));
            Assert.True(generated.IsOk, generated.Message);
            // Each Get hands out and uses up one preloaded id. The first call returns 980001, the
            // next 980002, and the one after that falls back to the numeric rule. The order of
            // these calls therefore matters.
            var preloaded = DataSvc.Get<DefaultMemberIdDto>(user);
            Assert.True(preloaded.IsPreloadedId);
            Assert.Equal("980001", preloaded.SourcePreloadedId);
            Assert.Equal("980002", DataSvc.Get<DefaultMemberIdDto>(user).NewDisplayId);
            var numeric = DataSvc.Get<DefaultMemberIdDto>(user);
            Assert.False(numeric.IsPreloadedId);
            // The preloaded ids were never saved as members, so the numeric rule still gives
            // 970001.
            Assert.Equal("970001", numeric.NewDisplayId);

            var defaults = DataSvc.Get<MemberDefaultsDto>(user);
            Assert.Equal(1, defaults.StatusId);
            Assert.True(defaults.IsIncludeInMailings);
        }

        [Fact]
        public void SoftDeleteThenDelete_RemovesTheMemberWithItsRows()
        {
            var member = NewMember("Gone", "Soon");
            NewAddress(member.MemberId, NewCity("Ely"));
            var group = Save(new GroupDto { GroupName = "Delete Group" });
            Save(new GroupMembershipDto { GroupId = group.GroupId, MemberId = member.MemberId });

            // A soft delete adds a "(Delete)" status history row and hides the member from the
            // name list.
            Assert.True(DataSvc.Command(new SoftDeleteMemberCommand(member.MemberId)).IsOk);
            Assert.Equal("(Delete)", DataSvc.GetCollection<MemberStatusHistoryDto>(member.MemberId).Last().StatusName);
            Assert.DoesNotContain(DataSvc.GetCollection<MemberNameListDto>(), m => m.MemberId == member.MemberId);

            // Removes every member in the delete status along with its addresses, group
            // memberships and status history.
            Assert.True(DataSvc.Command(new DeleteDeleteStatusMembersCommand()).IsOk);
            Assert.Empty(DataSvc.GetCollection<AddressDto>(member.MemberId, (int)WorkspaceTypeEnum.Member));
            Assert.Empty(DataSvc.GetCollection<GroupMembershipDto>(group.GroupId));
            Assert.Empty(DataSvc.GetCollection<MemberStatusHistoryDto>(member.MemberId));
        }
    }
}
