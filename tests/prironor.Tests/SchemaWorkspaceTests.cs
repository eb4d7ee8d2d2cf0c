/*
 * Checks the workspace lists of a new database, plus the Members tab of the running client. The
 * default view and its column catalogue decide which WorkspaceListDto properties each column
 * reads, and sp_SYS_GetWorkspaceList fills the rows for a criteria key. Searches first stage their
 * criteria (basic panel, advanced rows, record refresh, report) under a key, and the list is then
 * read for that key, so staging must precede listing. AddMember writes a member with a current
 * address in a named city so that list and city searches have something to find.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Client.Common.Services;
using prironor.Client.Groups.ViewModels;
using prironor.Client.Members.ViewModels;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The workspace lists on a new database: default views and the column catalogue, the rows
    /// sp_SYS_GetWorkspaceList computes from the records the data layer writes, and the criteria the
    /// searches stage (basic, advanced, record refresh, report).
    /// </summary>
    [Collection("MariaDb")]
    public class SchemaWorkspaceTests
    {
        private readonly MariaDbFixture _db;

        public SchemaWorkspaceTests(MariaDbFixture db)
        {
            _db = db;
            _db.LoginToTestDatabase();
        }

        private IDataService DataSvc => _db.DataSvc;

        /// <summary>
        /// Same Update-and-assert as in the other test classes, constrained to IDto.
        /// </summary>
        private void Save<T>(T dto) where T : class, prironor.Shared.Interfaces.Dtos.IDto, new()
        {
            var result = DataSvc.Update(dto);
            Assert.True(result.IsOk, result.Message + " " + result.Ex);
        }

        /// <summary>
        /// Compares list lengths with whole-table counts; the table name is put straight into the
        /// SQL, and every caller passes a literal.
        /// </summary>
        private int Count(string table) =>
            Convert.ToInt32(DataSvc.GetRawDataSet("count", $"select count(*) from {table}").Tables[0].Rows[0][0]);

        /// <summary>A member with a current address in a new city; returns the member.</summary>
        private MemberDto AddMember(string lastName, string cityName, DateTime? joined = null)
        {
            // Reuses an existing city of the same name, so repeated calls share one CityId.
            var city = DataSvc.GetCollection<CityListDto>().FirstOrDefault(c => c.CityName == cityName);
            if (city == null)
            {
                city = new CityListDto { CityName = cityName };
                Save(city);
            }
            var member = new MemberDto { FirstName = "Ada", LastName = lastName, Email = lastName + "@example.org", StartDate = joined };
            Save(member);
            // Marked as the current address, the one the City column and the city searches read.
            Save(new AddressDto { RecordId = member.MemberId, WorkspaceTypeId = 1, Address = "1 Main St", CityId = city.CityId, Zip = "62701", IsCurrentAddress = true });
            return member;
        }

        /// <summary>The workspace's default view, its columns, and its rows for a criteria key.</summary>
        private (ViewDto view, ViewColumnDataDto[] columns, WorkspaceListDto[] rows) List(WorkspaceTypeEnum workspace, string criteriaKey, int limit = 1000)
        {
            // Single fails unless the workspace has exactly one default view.
            var view = DataSvc.GetCollection<ViewDto>(workspace).Single(v => v.IsDefault);
            var columns = DataSvc.GetCollection<ViewColumnDataDto>(view.ViewId).ToArray();
            // Rows for the key from offset 0, at most limit of them, under the current user.
            var rows = DataSvc.GetCollection<WorkspaceListDto>((int)workspace, criteriaKey, view.ViewId, limit, 0, DataSvc.CurrentUserId).ToArray();
            return (view, columns, rows);
        }

        /// <summary>
        /// Finds the column by display name, then reads the row property named by its alias; the
        /// Members check at 561 ensures every alias is a real property.
        /// </summary>
        private static object Cell(WorkspaceListDto row, ViewColumnDataDto[] columns, string displayName) =>
            row.GetPropertyValue(columns.Single(c => c.DisplayName == displayName).ColumnAlias);

        /// <summary>
        /// Stages the workspace's default saved query and returns the criteria key that the list
        /// call needs.
        /// </summary>
        private string Key(WorkspaceTypeEnum workspace) =>
            new SearchCriteriaService(DataSvc).StageDefaultSavedQuery(workspace).OkReturnValue.ToString();

        [Fact]
        public void DefaultViews_ListTheMembersGroupsAndActivitiesTheDataLayerWrites()
        {
            var member = AddMember("Listed", "Listville");
            var group = new GroupDto { GroupName = "Listed Club", EmailAddress = "club@example.org" };
            Save(group);
            var activity = new ActivityDto { ActivityName = "Listed Dinner", Capacity = 40 };
            Save(activity);

            var members = List(WorkspaceTypeEnum.Members, Key(WorkspaceTypeEnum.Members));
            // The default query's key is "DefaultWorkspaceList:" followed by the workspace id.
            Assert.Equal("DefaultWorkspaceList:1", members.rows[0].CriteriaKey);
            // The default Members list has every member, so its length equals the table's row
            // count.
            Assert.Equal(Count("members"), members.rows.Length);
            var row = members.rows.Single(r => r.RecordId == member.MemberId);
            Assert.Equal("Listed@example.org", row.EmailAddress);
            Assert.Equal("Listville", Cell(row, members.columns, "City"));
            Assert.Equal("Listed@example.org", Cell(row, members.columns, "E-mail"));
            Assert.All(members.columns, c => Assert.NotNull(typeof(WorkspaceListDto).GetProperty(c.ColumnAlias)));

            var groups = List(WorkspaceTypeEnum.Groups, Key(WorkspaceTypeEnum.Groups));
            Assert.Equal(Count("clubs"), groups.rows.Length);
            Assert.Equal("Listed Club", Cell(groups.rows.Single(r => r.RecordId == group.GroupId), groups.columns, "Group Name"));

            var activities = List(WorkspaceTypeEnum.Activities, Key(WorkspaceTypeEnum.Activities));
            Assert.Equal(Count("e_activity"), activities.rows.Length);
            Assert.Equal(40, Convert.ToInt32(Cell(activities.rows.Single(r => r.RecordId == activity.ActivityId), activities.columns, "Capacity")));

            // Paging: a limit gives that many rows, the next offset the rest.
            var view = members.view.ViewId;
            var firstPage = DataSvc.GetCollection<WorkspaceListDto>(1, "DefaultWorkspaceList:1", view, 1, 0, DataSvc.CurrentUserId);
            var rest = DataSvc.GetCollection<WorkspaceListDto>(1, "DefaultWorkspaceList:1", view, 1000, 1, DataSvc.CurrentUserId);
            Assert.Single(firstPage);
            Assert.Equal(members.rows.Length - 1, rest.Count);
            Assert.DoesNotContain(rest, r => r.RecordId == firstPage[0].RecordId);
        }

        [Fact]
        public void BasicSearch_TheMemberPanelsCriteriaNarrowTheList()
        {
            var wanted = AddMember("Basicsearch", "Basictown");
            AddMember("Basicsearch", "Othertown");
            AddMember("Unwanted", "Basictown");

            // The basic Members search panel, given real services so that its criteria are staged
            // in the database.
            var vm = new MembershipListSearchBasicViewModel(MefService.GetExportedValue<VmServicePkg>(), new SearchCriteriaService(DataSvc), new ViewDataOpenSearchDto(1));
            // Initialize loads the panel's pick lists, CityList among them.
            Assert.True(vm.Initialize(new Parent()).IsOk);
            // Entered in lower case; it is stored below as "basicsearch%", a prefix pattern that
            // still finds "Basicsearch".
            vm.LastName = "basicsearch";
            vm.SelectedCity = vm.CityList.Single(c => c.CityName == "Basictown");

            string key = null;
            var recipient = new object();
            // The panel publishes its staged key in a message on the Members token rather than
            // returning it. Unregistering in finally keeps the static Messenger from holding this
            // handler for later tests.
            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(recipient, WorkspaceTypeEnum.Members, m => key = m.SearchRequest.CriteriaKey);
            try { vm.Search(false); }
            finally { Messenger.Default.Unregister(recipient); }

            // Only the member with both the name and the city remains: the one in the other city
            // and the one with the other name are filtered out.
            Assert.Equal(wanted.MemberId, Assert.Single(List(WorkspaceTypeEnum.Members, key).rows).RecordId);

            // Reopening the search reads the last criteria back.
            var last = DataSvc.GetCollection<LastCriteriaDto>(new object[] { DataSvc.CurrentUserId, 1, 0, 0 });
            Assert.Contains(last, c => c.ColumnName == "lname" && c.DataValue == "basicsearch%");
            Assert.Contains(last, c => c.ColumnName == "city_id" && c.Operator == "=");
        }

        [Fact]
        public void AdvancedCriteria_RelativeDateAndOrParentheses_AndRecordRefresh()
        {
            // All three live in Advtown. Two joined three years ago, and only one of those has the
            // searched last name.
            var recent = AddMember("Advrecent", "Advtown", DateTime.Today.AddDays(-3));
            var old = AddMember("Advold", "Advtown", DateTime.Today.AddYears(-3));
            var named = AddMember("Advnamed", "Advtown", DateTime.Today.AddYears(-3));
            var columns = DataSvc.GetCollection<ColumnDetailDto>(1, false, ColumnDetailProcessType.Query);
            int Column(string table, string column) => columns.Single(c => c.TableName == table && c.ColumnName == column).ColumnId;

            // (joined within the last 10 days or last name Advnamed) and city is Advtown, as the
            // advanced search stages it.
            var key = Guid.NewGuid().ToString();
            var city = DataSvc.GetCollection<CityListDto>().Single(c => c.CityName == "Advtown");
            var criteria = new BindingList<UserCriteriaDto>
            {
                new UserCriteriaDto { CriteriaKey = key, WorkspaceTypeId = 1, UserSecId = DataSvc.CurrentUserId, Sequence = 1, Lparen = "(", ColumnId = Column("members", "joindate"), Operator = ">=", DataValue = "REL -10", BooleanOperator = "Or" },
                new UserCriteriaDto { CriteriaKey = key, WorkspaceTypeId = 1, UserSecId = DataSvc.CurrentUserId, Sequence = 2, ColumnId = Column("members", "lname"), Operator = "=", DataValue = "Advnamed", Rparen = ")", BooleanOperator = "And" },
                new UserCriteriaDto { CriteriaKey = key, WorkspaceTypeId = 1, UserSecId = DataSvc.CurrentUserId, Sequence = 3, ColumnId = Column("member_address", "city_id"), Operator = "=", DataValue = city.CityId.ToString() },
            };
            Assert.True(new SearchCriteriaService(DataSvc).StageQuery(criteria, key).IsOk);
            var found = List(WorkspaceTypeEnum.Members, key).rows.Select(r => r.RecordId).OrderBy(i => i);
            Assert.Equal(new[] { recent.MemberId, named.MemberId }.OrderBy(i => i), found);

            // A record refresh key gives the one record, as WorkspaceRefreshHelper reads it.
            var refresh = new UserCriteriaPkRefreshDto { UserSecId = DataSvc.CurrentUserId, CriteriaKey = Guid.NewGuid().ToString(), WorkspaceTypeId = 1, PkDataValue = old.MemberId };
            Save(refresh);
            var view = DataSvc.GetCollection<ViewDto>(WorkspaceTypeEnum.Members).Single(v => v.IsDefault);
            // A refresh key holds one primary key value, and the single-row Get returns that
            // member's list row.
            var one = DataSvc.Get<WorkspaceListDto>(1, refresh.CriteriaKey, view.ViewId, (int)DataViewMode.LineView, 0, DataSvc.CurrentUserId);
            Assert.Equal(old.MemberId, one.RecordId);
            Assert.Equal("Advold@example.org", one.EmailAddress);
        }

        [Fact]
        public void ReportCriteria_TheStagedSearchJoinsTheReportsWhere()
        {
            var member = AddMember("Reportwhere", "Reporttown");
            var key = Guid.NewGuid().ToString();
            var lname = DataSvc.GetCollection<ColumnDetailDto>(104, false, ColumnDetailProcessType.Reports).Single(c => c.TableName == "members" && c.ColumnName == "lname");
            var criteria = new BindingList<UserCriteriaDto>
            {
                new UserCriteriaDto { CriteriaKey = key, WorkspaceTypeId = 104, UserSecId = DataSvc.CurrentUserId, Sequence = 1, ColumnId = lname.ColumnId, Operator = "LIKE", DataValue = "Reportw%" }
            };
            Assert.True(new SearchCriteriaService(DataSvc).StageQuery(criteria, key).IsOk);

            // The report's own where clause matches every row. If the staged criteria were only
            // appended with "and", precedence would still let "id > 0" match every row. The single
            // id asserted below therefore shows the report's clause was grouped before the
            // criteria were joined.
            var ddl = new ReportDdlDto { CriteriaKey = key, Seq = 1, UnionType = ReportUnionType.None, SelectStmt = "select members.id", FromStmt = "from members", WhereStmt = "where members.id > 0 or members.id < 0", GroupByStmt = "", OrderByStmt = "" };
            var processed = DataSvc.Command(new ProcessReportCriteriaCommand(ddl, new ReportDto { ReportId = 4242 }));
            Assert.True(processed.IsOk, processed.Message);

            var stmt = DataSvc.GetCollection<ReportDdlDto>(key, 4242, 0, null).Single();
            Assert.Contains("/*w*/and", stmt.WhereStmt);
            var ids = DataSvc.GetRawDataSet("report", $"{stmt.SelectStmt} {stmt.FromStmt} {stmt.WhereStmt}").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r[0]));
            Assert.Equal(new[] { member.MemberId }, ids);
        }

        [Fact]
        public void ViewEditorAndSearchLists_ComeFromTheCatalogueAndTheEnums()
        {
            // Every [Query] column of the member and group search panels is in the catalogue of its
            // workspace, so no search field is dropped.
            foreach (var (panel, workspace) in new[] { (typeof(MembershipListSearchBasicViewModel), 1), (typeof(GroupListSearchBasicViewModel), 2) })
            {
                var catalogue = DataSvc.GetCollection<ColumnDetailDto>(workspace, false, ColumnDetailProcessType.Query);
                foreach (var query in panel.GetProperties().Select(p => p.GetCustomAttribute<QueryAttribute>()).Where(q => q != null))
                {
                    Assert.Contains(catalogue, c => c.TableName == query.MetaDataTableName && c.ColumnName == query.MetaDataColumnName);
                }
            }

            var areas = DataSvc.GetCollection<ColumnAreaDto>(false);
            // Each column area the enum names must be in the catalogue's area list.
            foreach (ColumnAreaTable area in new[] { ColumnAreaTable.Member, ColumnAreaTable.MemberAddress, ColumnAreaTable.Groups, ColumnAreaTable.Activity, ColumnAreaTable.Postings })
            {
                Assert.Contains(areas, a => a.AreaId == (int)area);
            }
            Assert.Contains(areas, a => a.AreaName == "Member");

            // Alignment ids 1 to 3 and sort levels 0 to 9, in that order.
            Assert.Equal(new[] { 1, 2, 3 }, DataSvc.GetCollection<AlignmentListDto>().Select(a => a.AlignmentId));
            Assert.Equal(Enumerable.Range(0, 10), DataSvc.GetCollection<SortLevelListDto>().Select(s => s.SortLevelId));
            Assert.Contains(DataSvc.GetCollection<RelativeDateListDto>(), r => r.RelativeDateCode == "REL");
            Assert.Contains(DataSvc.GetCollection<DocumentFieldDto>(1, (int)DocumentFieldTypeEnum.Document), f => f.EmbedName == "lname");
            Assert.NotEmpty(DataSvc.GetCollection<ColumnDetailSampleDto>(0, 0, 0));
        }

        /// <summary>The control a view model is initialized on.</summary>
        private sealed class Parent : UserControl, IMtViewModelParent
        {
            bool IMtViewModelParent.ValidateChildren() => true;

            public void ChangeUiThread(Action action) => action();
        }
    }
}

namespace prironor.Tests
{
    /// <summary>
    /// The Members tab of the client on a new database.
    /// </summary>
    [Collection("Client")]
    public class SchemaWorkspaceClientTests
    {
        /// <summary>
        /// Client fixture for the running application; the test logs in itself.
        /// </summary>
        private readonly ClientFixture _f;

        public SchemaWorkspaceClientTests(ClientFixture f)
        {
            _f = f;
        }

        [Fact]
        public void MembersTab_ShowsTheDefaultViewsColumnsAndTheMembers()
        {
            _f.LogIn();
            var member = new MemberDto { FirstName = "Tab", LastName = "Listed" };
            // Saved before the form opens, so the first load of the list includes it.
            Assert.True(_f.DataSvc.Update(member).IsOk);

            using (var form = MefService.GetExportedValue<Form>("MembershipListView"))
            {
                form.Show();
                var grid = (Telerik.WinControls.UI.RadGridView)form.Controls.Find("gvMain", true).Single();
                // The grid fills after Show returns, so the test polls until rows appear.
                ClientFixture.WaitFor(() => grid.InnerGrid.Rows.Count > 0);

                // The default view's first three columns, in order.
                Assert.Equal(new[] { "ID", "Name", "Status" }, grid.InnerGrid.Columns.Cast<DataGridViewColumn>().Take(3).Select(c => c.HeaderText));
                // The Name column shows the member as "Last, First".
                Assert.Contains(grid.InnerGrid.Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells[1].Value, "Listed, Tab"));
            }
        }
    }
}
