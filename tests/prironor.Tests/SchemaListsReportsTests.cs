/*
 * Each test writes rows through Save, which fails the test at once if Update does not report IsOk.
 * It then reads them back through GetCollection, Get, Command or a raw SQL query and asserts on
 * what the database returned. All tests in the collection share one fixture and its database, and
 * no test removes its rows. So each check either filters by the ids the test just received or
 * compares against a value it measured first. Scalar and CatalogueColumnId run plain SQL for
 * checks and setup that have no typed call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The pick-list, report and cross-cutting list routines (sp_LST_*, sp_RPT_*) on a database made by
    /// Create Database: rows written through the data layer's Modify calls, read back through the Gets
    /// and commands the client uses.
    /// </summary>
    [Collection("MariaDb")]
    public class SchemaListsReportsTests
    {
        /// <summary>
        /// Shared by every test in the "MariaDb" collection, so rows from other tests are visible
        /// here.
        /// </summary>
        private readonly MariaDbFixture _db;

        public SchemaListsReportsTests(MariaDbFixture db)
        {
            _db = db;
            // xUnit builds a new instance for each test, so this login runs before every test.
            _db.LoginToTestDatabase();
        }

        private IDataService DataSvc => _db.DataSvc;

        /// <summary>
        /// Later lines read the generated id off the same object, for example oldCity.CityId, so
        /// callers rely on Update filling it in. A failure message carries both Message and Ex.
        /// </summary>
        private void Save<T>(T dto) where T : DtoBase, new()
        {
            IResult result = DataSvc.Update(dto);
            Assert.True(result.IsOk, result.Message + " " + result.Ex);
        }

        /// <summary>
        /// Returns the first column of the first row of the first table and throws if the query
        /// returns no rows. An SQL NULL comes back as DBNull rather than null.
        /// </summary>
        private object Scalar(string sql) => DataSvc.GetRawDataSet("test", sql).Tables[0].Rows[0][0];

        [Fact]
        public void MergeCities_RepointsTheMembersAddressAndDeletesTheOldCity()
        {
            var oldCity = new CityListDto { CityName = "Springfeld" };
            var newCity = new CityListDto { CityName = "Springfield" };
            Save(oldCity);
            Save(newCity);
            var member = new MemberDto { FirstName = "Homer", LastName = "Merge" };
            Save(member);
            var address = new AddressDto { RecordId = member.MemberId, WorkspaceTypeId = 1, Address = "742 Evergreen Terrace", CityId = oldCity.CityId, IsCurrentAddress = true };
            Save(address);

            // Merges the first id into the second within the Cities list. The address must follow
            // the new city, and the old city row must disappear.
            IResult merged = DataSvc.Command(new MergeRecordsCommand(oldCity.CityId, newCity.CityId, SystemListEnum.Cities));

            Assert.True(merged.IsOk, merged.Message + " " + merged.Ex);
            // The 1 is the same WorkspaceTypeId the address was saved with.
            Assert.Equal(newCity.CityId, DataSvc.GetCollection<AddressDto>(member.MemberId, 1).Single().CityId);
            var cities = DataSvc.GetCollection<CityListDto>();
            Assert.DoesNotContain(cities, c => c.CityId == oldCity.CityId);
            Assert.Contains(cities, c => c.CityId == newCity.CityId);
        }

        [Fact]
        public void ToDoForAMember_IsCountedAsOpenAndListedWithItsName()
        {
            // Measured first because the shared database may already hold open items from other
            // tests. If the command fails, the baseline is 0.
            IResult before = DataSvc.Command(new GetOpenToDoItemsCountCommand());
            int countBefore = before.IsOk ? Convert.ToInt32(before.OkReturnValue) : 0;
            var member = new MemberDto { FirstName = "Marge", LastName = "Todo" };
            Save(member);
            var todo = new MemberToDoDto { AssignedMemberId = member.MemberId, Description = "Call back", DueDate = DateTime.Today, CreatedDate = DateTime.Now, CreatedByUserId = DataSvc.CurrentUserId, UpdatedDate = DateTime.Now };
            Save(todo);
            // A user item of another user is not counted for this one.
            Save(new GeneralToDoDto { RecordType = 3, RecordId = DataSvc.CurrentUserId + 100, Description = "Not mine", DueDate = DateTime.Today, UpdatedDate = DateTime.Now });

            IResult after = DataSvc.Command(new GetOpenToDoItemsCountCommand());

            Assert.True(after.IsOk, after.Message);
            // Exactly one more: the member item counts, and the item whose RecordId is
            // CurrentUserId + 100 does not.
            Assert.Equal(countBefore + 1, Convert.ToInt32(after.OkReturnValue));
            var general = DataSvc.GetCollection<GeneralToDoDto>(DataSvc.CurrentUserId);
            var listed = Assert.Single(general, t => t.ToDoId == todo.ToDoId);
            Assert.Equal(member.MemberId, listed.AssignedMemberId);
            Assert.Contains("Todo", listed.AssignedTo);
            Assert.DoesNotContain(general, t => t.Description == "Not mine");
            // The member-side view of the same item must show exactly one row for this member.
            Assert.Single(DataSvc.GetCollection<MemberToDoDto>(1, member.MemberId));
        }

        [Fact]
        public void CountryAndCustomFieldOptions_AreReadFromTheTablesTheirModifyWrites()
        {
            var country = new CountryListDto { CountryName = "Iceland", CountryAbbr = "IS", AddressFormatId = 1 };
            Save(country);
            var read = Assert.Single(DataSvc.GetCollection<CountryListDto>(), c => c.CountryId == country.CountryId);
            Assert.Equal("IS", read.CountryAbbr);
            // AddressFormatId 1 is read back through a join as its name, "Standard".
            Assert.Equal("Standard", read.AddressFormatName);

            // The assertions below expect ColumnTypeId 1 to read back as "Text" and CriteriaTypeId
            // 1000 as "List".
            var colour = new CustomFieldDefinitionDto { CustomFieldName = "Colour", RecordUsageId = (int)RecordUsageTypeEnum.Members, ColumnTypeId = 1, CriteriaTypeId = 1000 };
            var size = new CustomFieldDefinitionDto { CustomFieldName = "Size", RecordUsageId = (int)RecordUsageTypeEnum.Members, ColumnTypeId = 1, CriteriaTypeId = 1000 };
            var groupField = new CustomFieldDefinitionDto { CustomFieldName = "Region", RecordUsageId = (int)RecordUsageTypeEnum.Groups, ColumnTypeId = 1, CriteriaTypeId = 1 };
            Save(colour);
            Save(size);
            Save(groupField);
            // Red is saved before Blue but with a higher SortOrder. Blue coming first below proves
            // the read orders by SortOrder, not by insertion.
            Save(new CustomFieldOptionListDto { CustomColumnId = colour.CustomFieldColumnId, OptionValue = "Red", SortOrder = 2 });
            Save(new CustomFieldOptionListDto { CustomColumnId = colour.CustomFieldColumnId, OptionValue = "Blue", SortOrder = 1 });
            Save(new CustomFieldOptionListDto { CustomColumnId = size.CustomFieldColumnId, OptionValue = "Large", SortOrder = 1 });

            Assert.Equal(new[] { "Blue", "Red" }, DataSvc.GetCollection<CustomFieldOptionListDto>(colour.CustomFieldColumnId).Select(o => o.OptionValue));
            // The criteria variant returns the same options under DataValueProperty, and only
            // those of the requested column.
            Assert.Equal(new[] { "Large" }, DataSvc.GetCollection<CustomFieldOptionListForCriteriaDto>(size.CustomFieldColumnId).Select(o => o.DataValueProperty));
            var memberFields = DataSvc.GetCollection<CustomFieldDefinitionDto>((int)RecordUsageTypeEnum.Members);
            Assert.Contains(memberFields, f => f.CustomFieldColumnId == colour.CustomFieldColumnId && f.ColumnTypeName == "Text" && f.CriteriaTypeName == "List");
            // The group field is excluded because the read filters on RecordUsageId.
            Assert.DoesNotContain(memberFields, f => f.CustomFieldColumnId == groupField.CustomFieldColumnId);
        }

        /// <summary>
        /// The table and column names are pasted into the SQL text, so they must not contain
        /// quotes. Both calls below pass literals.
        /// </summary>
        private int CatalogueColumnId(string table, string column)
        {
            // The catalogue is another area's default data; a column it lacks is added here.
            string select = $"select min(id) from sys_column_meta_data where tname = '{table}' and cname = '{column}'";
            // min() over no matching rows still returns one row holding NULL, so Scalar returns
            // DBNull instead of throwing.
            if (Scalar(select) is DBNull)
            {
                // The raw-data call is used only for its insert, and its result is ignored.
                DataSvc.GetRawDataSet("test", $"insert into sys_column_meta_data (tname, cname, ColumnDisplayName, column_display_type_id) values ('{table}', '{column}', '{column}', 101)");
            }
            // Runs the same select again to get the row just added, or the lowest id if the column
            // already existed.
            return Convert.ToInt32(Scalar(select));
        }

        [Fact]
        public void UserReport_BaseSqlAndColumnsAreThoseOfTheReport()
        {
            var member = new MemberDto { FirstName = "Lisa", LastName = "Reportson", StatusId = 1 };
            Save(member);
            var report = new UserReportDto { ReportName = "Members by status", ReportTypeId = (int)ReportTypes.MultilineCustomUser, WorkspaceTypeId = 104, IsActive = true };
            // A second report with its own column shows that one report's columns and SQL do not
            // include the other's.
            var other = new UserReportDto { ReportName = "Other", ReportTypeId = (int)ReportTypes.MultilineCustomUser, WorkspaceTypeId = 104, IsActive = true };
            Save(report);
            Save(other);
            // Only this column has a SortLevelId, which is why the generated order-by names
            // members.lname.
            Save(new UserReportColumnDto { UdfReportId = report.ReportId, ColumnId = CatalogueColumnId("members", "lname"), HeadingName = "Last", ColumnLevel = 1, ColumnOrder = 1, SortLevelId = 1 });
            Save(new UserReportColumnDto { UdfReportId = report.ReportId, ColumnId = CatalogueColumnId("lst_status", "statusname"), HeadingName = "Status", ColumnLevel = 1, ColumnOrder = 2 });
            Save(new UserReportColumnDto { UdfReportId = other.ReportId, ColumnId = CatalogueColumnId("members", "fname"), HeadingName = "First", ColumnLevel = 1, ColumnOrder = 1 });

            // The Reports workspace lists the user report under the id its columns and SQL are read by.
            var listed = Assert.Single(DataSvc.GetCollection<ReportDto>(), r => r.ReportId == report.ReportId);
            Assert.True(listed.IsUserReport);
            Assert.Equal("Members by status", listed.ReportName);

            var columns = DataSvc.GetCollection<UserReportColumnDto>(report.ReportId);
            // Columns come back in ColumnOrder order.
            Assert.Equal(new[] { "Last", "Status" }, columns.Select(c => c.HeadingName));
            Assert.Equal("members.lname", columns[0].TableColumnName);

            var baseSql = DataSvc.Get<UserReportBaseSqlDto>(report.ReportId);
            Assert.Contains("order by `members`.`lname`", baseSql.OrderByStmt);
            // The three SQL parts are joined with spaces and run as-is, so each part must be
            // complete on its own.
            DataTable rows = DataSvc.GetRawDataSet("test", $"{baseSql.SelectStmt} {baseSql.FromStmt} {baseSql.OrderByStmt}").Tables[0];
            // Values are looked up by ColumnAlias, and the row is picked by last name because
            // other members exist in the shared database.
            DataRow row = rows.Rows.Cast<DataRow>().Single(r => r[columns[0].ColumnAlias].ToString() == "Reportson");
            // StatusId 1 is expected to read back through the status join as "Active".
            Assert.Equal("Active", row[columns[1].ColumnAlias]);
            // Proves the other report's fname column is not part of this report's select.
            Assert.False(rows.Columns.Contains("members_fname"));

            // The common values every report prints come from the item labels, the formats from their defaults.
            Assert.Equal("Date", DataSvc.Get<ReportCommonDto>().ItemDate1Lbl);
            // Asking with 0 returns formats of several label types, while asking with 10 returns
            // only that type.
            var formats = DataSvc.GetCollection<ReportFormatDto>(0);
            Assert.Contains(formats, f => f.LabelTypeId == 10);
            Assert.Contains(formats, f => f.LabelTypeId == 11);
            Assert.All(DataSvc.GetCollection<ReportFormatDto>(10), f => Assert.Equal(10, f.LabelTypeId));
        }

        /// <summary>
        /// Each row's id is a value of the enum the code compares it with, under that member's name
        /// (spaces aside), and each expected value has a row.
        /// </summary>
        private static void AssertMatchesEnum<TEnum>(IEnumerable<(int Id, string Name)> rows, IEnumerable<int> expectedIds) where TEnum : struct
        {
            // Materialized because the rows are enumerated twice.
            var list = rows.ToList();
            foreach (var (id, name) in list)
            {
                // Spaces are removed and case is ignored before parsing, so a row named "Group
                // Dues" matches a member GroupDues. The parsed value must also equal the row's id,
                // not just exist.
                Assert.True(System.Enum.TryParse(name.Replace(" ", ""), true, out TEnum value) && Convert.ToInt32(value) == id, $"{typeof(TEnum).Name}: {id} {name}");
            }
            // Both sides are sorted, so row order is irrelevant, but an extra, missing or repeated
            // id fails.
            Assert.Equal(expectedIds.OrderBy(i => i), list.Select(r => r.Id).OrderBy(i => i));
        }

        /// <summary>
        /// The Cast to int requires an int-based enum. Distinct drops members that share a value.
        /// </summary>
        private static IEnumerable<int> Values<TEnum>() => System.Enum.GetValues(typeof(TEnum)).Cast<int>().Distinct();

        [Fact]
        public void FixedLists_MatchTheirEnums()
        {
            // There is no row for the 0 member of this enum.
            AssertMatchesEnum<CompoundingPeriodEnum>(DataSvc.GetCollection<CompoundingPeriodDto>().Select(r => (r.CompoundingPeriodId, r.PeriodName)), Values<CompoundingPeriodEnum>().Where(v => v != 0));
            AssertMatchesEnum<DuesProrateTypeEnum>(DataSvc.GetCollection<DuesProrateTypeDto>().Select(r => (r.ProrateTypeId, r.DisplayName)), Values<DuesProrateTypeEnum>());
            AssertMatchesEnum<StatusExpirationRuleEnum>(DataSvc.GetCollection<StatusExpirationRuleListDto>().Select(r => (r.ExpirationRuleId, r.RuleName)), Values<StatusExpirationRuleEnum>());
            AssertMatchesEnum<StatusAutoPostTypeEnum>(DataSvc.GetCollection<StatusAutoPostTypeListDto>().Select(r => (r.AutoPostTypeId, r.AutoPostName)), Values<StatusAutoPostTypeEnum>());
            // Only these four values are expected as rows, not every member of the enum.
            AssertMatchesEnum<PostingAvailabilityType>(DataSvc.GetCollection<PostingAvailabilityTypeListDto>().Select(r => (r.AvailabilityId, r.DisplayName)), new[] { 1, 2, 3, 4 });
            AssertMatchesEnum<ColumnDataType>(DataSvc.GetCollection<CustomFieldDataTypeDto>().Select(r => (r.DataTypeId, r.DataTypeName)), new[] { 1, 3, 4, 5, 7 });
            // IsTrue and EqualTo are members with no row in the list.
            AssertMatchesEnum<CustomFieldCriteriaType>(DataSvc.GetCollection<CustomFieldCriteriaTypeDto>().Select(r => (r.CriteriaTypeId, r.CriteriaTypeName)),
                Values<CustomFieldCriteriaType>().Where(v => v != (int)CustomFieldCriteriaType.IsTrue && v != (int)CustomFieldCriteriaType.EqualTo));
            AssertMatchesEnum<ItemLabelEnum>(DataSvc.GetCollection<ItemLabelListDto>().Select(r => (r.ItemLabelId, r.LabelName)), Values<ItemLabelEnum>());
            // The posting types for the Activities availability must include the default "Activity
            // Fee".
            Assert.Contains(DataSvc.GetCollection<PostingTypeListDto>((int)PostingAvailabilityType.Activities), p => p.PostingTypeName == "Activity Fee");

            var systemLists = DataSvc.GetCollection<SystemListDefinitionDto>(1);
            // Every nonzero SystemListEnum value must have exactly one definition.
            Assert.Equal(Values<SystemListEnum>().Where(v => v != 0).OrderBy(i => i), systemLists.Select(l => l.ListId).OrderBy(i => i));
            // Every list's parent must itself be in the set and be a root, meaning its own parent.
            Assert.All(systemLists, l => Assert.Contains(systemLists, p => p.ListId == l.ParentListId && p.ListId == p.ParentListId));

            var days = DataSvc.GetCollection<DayOfYearListDto>();
            // Counts a leap year: 31 January days plus 29 puts February 29 at day 60.
            Assert.Equal(366, days.Count);
            Assert.Equal("February 29", days.Single(d => d.DayOfYear == 60).MonthDayDisplay);
        }
    }
}
