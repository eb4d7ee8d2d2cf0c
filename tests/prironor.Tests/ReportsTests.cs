/*
 * Tests of the Reports workspace against the shared fixture's database. Each test seeds rows
 * through the data service or raw SQL, picks a report from ReportsViewModel's list and runs it. It
 * then renders what the viewer holds to TXT, PDF or XLSX with Telerik's ReportProcessor and checks
 * the content. Searches reach a report through the Messenger: a search view model sends a
 * WorkspaceListSearchRequestMessage, the test captures its criteria key and passes that key to
 * RunReportForCriteriaKey. Settings screens, the choose-report dialog, printing to a file, margins
 * and user reports are driven through the client's MEF exports in the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using prironor.Client.Members.ViewModels;
using prironor.Client.Reports.UserControls;
using prironor.Client.Reports.ViewModels;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.UserControls;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using Telerik.ReportViewer.WinForms;
using Telerik.WinControls.UI;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Reports workspace's jobs through ReportsViewModel, the report factory and the settings and
    /// user report view models as the client's MEF composition joins them, on the fixture's database.
    /// </summary>
    [Collection("Client")]
    public class ReportsTests
    {
        /// <summary>
        /// The collection fixture is shared by every test in the "Client" collection, so its
        /// database rows, preferences and flags carry over from one test to the next.
        /// </summary>
        private readonly ClientFixture _f;
        /// <summary>
        /// Handed to the view model, which loads each run into it; Export renders from the
        /// ReportSource the run leaves on this viewer.
        /// </summary>
        private readonly ReportViewer _viewer = new ReportViewer();
        private readonly ReportsViewModel _vm;

        /// <summary>
        /// xUnit builds a new instance per test. Clearing Shown here matters because Export asserts
        /// it is empty, and messages left by an earlier test would otherwise fail this one.
        /// </summary>
        public ReportsTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.LogIn();
            _f.Shown.Clear();
            _vm = _f.Init(new ReportsViewModel(_f.SvcPkg, MefService.GetExportedValue<IReportFactory>(), _viewer));
        }

        /// <summary>
        /// Fails the test with the service's message and exception when the update is not ok.
        /// Callers then read the new id (MemberId, GroupId, PostingId) from the same DTO they
        /// passed in.
        /// </summary>
        private void Save<T>(T dto) where T : DtoBase, new()
        {
            IResult result = _f.DataSvc.Update(dto);
            Assert.True(result.IsOk, result.Message + " " + result.Ex);
        }

        /// <summary>
        /// Single throws when no report, or more than one, carries the class name, so a catalogue
        /// change surfaces here as an exception.
        /// </summary>
        private ReportDto Report(string className) => _vm.ReportList.Single(r => r.ClassName == className);

        /// <summary>Runs the report for the search staged under the key (by default, one that selects every record) and gives its text.</summary>
        private string Run(ReportDto report, string criteriaKey = null)
        {
            _vm.CurrentReport = report;
            // A fresh 32-character GUID key has no staged criteria, which is what makes the
            // default run select every record.
            _vm.RunReportForCriteriaKey(criteriaKey ?? Guid.NewGuid().ToString("N"), false);
            return Export("TXT");
        }

        /// <summary>The shown report exported in the format, as text.</summary>
        private string Export(string format)
        {
            // The joined Shown messages become the failure text, so an error the client displayed
            // during the run appears in the test output.
            Assert.True(_vm.IsReportLoaded && !_f.Shown.Any(), string.Join("\n", _f.Shown));
            // Null device info renders with the format's default settings.
            var document = new ReportProcessor().RenderReport(format, _viewer.ReportSource, null);
            // Confirms the renderer produced the requested format: "PDF" must come back with
            // extension "pdf".
            Assert.Equal(format.ToLowerInvariant(), document.Extension);
            // ISO-8859-1 maps each byte to exactly one character, so even binary PDF or XLSX bytes
            // survive as a string in which markers such as "%PDF" or "PK" can be searched.
            return Encoding.GetEncoding("iso-8859-1").GetString(document.DocumentBytes);
        }

        [Fact]
        public void MemberList_OverThreeMembersTheSearchSelects_ExportsTheirNamesToPdf()
        {
            foreach (var name in new[] { "Ada Lovegood", "Brook Tanner", "Cyd Marsh", "Dee Outsider" })
            {
                // Three members get company Reportco and one gets Elsewhere, so a search on
                // Reportco should select exactly three.
                var company = name.StartsWith("Dee") ? "Elsewhere" : "Reportco";
                Save(new MemberDto { FirstName = name.Split(' ')[0], LastName = name.Split(' ')[1], CompanyName = company, StatusId = 1 });
            }
            _vm.CurrentReport = Report("RptMemList");
            string criteriaKey = null;
            // The handler is registered under the MemberReports token and only records the
            // criteria key, so the search's request lands in this local rather than opening a
            // list. It is unregistered right after, so later messages do not write into it.
            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(this, WorkspaceTypeEnum.MemberReports, m => criteriaKey = m.SearchRequest.CriteriaKey);
            var search = _f.Init(new MembershipListSearchBasicViewModel(_f.SvcPkg, MefService.GetExportedValue<ISearchCriteriaService>(),
                new ViewDataReportSettingsDto(_vm.CurrentReport)));
            search.CompanyName = "Reportco";
            search.Search(true);
            Messenger.Default.Unregister(this);

            // The captured key carries the company filter, so the member at company Elsewhere must
            // be left out of the output.
            _vm.RunReportForCriteriaKey(criteriaKey, false);
            var pdf = Export("PDF");

            Assert.StartsWith("%PDF", pdf);
            // PDF text strings sit in parentheses in the content stream, so the title is matched
            // with the leading spaces it is written with.
            Assert.Contains("(             Member List)", pdf);
            Assert.Contains("Lovegood", pdf);
            Assert.Contains("Tanner", pdf);
            Assert.Contains("Marsh", pdf);
            Assert.DoesNotContain("Outsider", pdf);
            // An XLSX file is a zip package, and zip data begins with the bytes "PK".
            Assert.StartsWith("PK", Export("XLSX"));
            // Spy data exposes the select statement the factory last built; the member list must
            // read from the members table.
            Assert.Contains("from members", MefService.GetExportedValue<IReportFactory>().GetReportSpyData().SelectStmt);

            // Reload builds it again for the same search.
            _vm.ReloadReport();
            // After the reload the output must still exclude the company Elsewhere member, which
            // shows the criteria key outlives the first run.
            var reloaded = Export("TXT");
            Assert.Contains("Marsh", reloaded);
            Assert.DoesNotContain("Outsider", reloaded);
        }

        [Fact]
        public void MemberList_ForAMemberWithoutPhone_ExportsEachValueUnderItsHeading()
        {
            // No phone is given, so the Phone cell of this member's row is expected to be empty.
            Save(new MemberDto { FirstName = "Pat", LastName = "Phoneless", StatusId = 1 });
            Run(Report("RptMemList"));

            // NPOI parses the rendered workbook, and the first sheet holds the report.
            var sheet = new XSSFWorkbook(new MemoryStream(new ReportProcessor().RenderReport("XLSX", _viewer.ReportSource, null).DocumentBytes)).GetSheetAt(0);
            // GetRow returns null for rows that do not exist, hence the filter. Each row becomes
            // the list of its cells' string values.
            var rows = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                .Select(r => r.Cells.Select(c => c.StringCellValue).ToList()).ToList();
            // The first row containing "Status" is taken as the heading row, and heading positions
            // index into the member row. Because Cells lists only cells that exist, a missing
            // empty Phone cell would shift every later value one place left. The Status check
            // would then read the wrong column.
            var headings = rows.First(r => r.Contains("Status"));
            var member = rows.Single(r => r.Any(c => c.Contains("Phoneless")));
            Assert.Equal(string.Empty, member[headings.IndexOf("Phone")]);
            // Status id 1, saved above, is expected to print as "Active".
            Assert.Equal("Active", member[headings.IndexOf("Status")]);
        }

        /// <summary>
        /// A Misc report opens the postings search on its settings screen; Receipts prints the
        /// postings it selects (a group posting saved with Print Receipt "Y") under the return
        /// address of the preferences, which the Return Address Labels and the account statement
        /// (without its remittance slip while that is off) print too; Clear Receipts clears the flag.
        /// </summary>
        [Fact]
        public void Receipts_ForThePostingsTheirSearchSelects_UnderThePreferencesReturnAddress()
        {
            var member = new MemberDto { FirstName = "Rita", LastName = "Receiver", StatusId = 1 };
            Save(member);
            var group = new GroupDto { GroupName = "Receiver Rowers" };
            Save(group);
            // The group posting is flagged "Y" and the member posting "N", so the 17.50 amount
            // must not print when the "Selected" receipt option is searched.
            Save(new GroupPostingDto { GroupId = group.GroupId, PostingTypeId = 4, DatePosted = DateTime.Today, DateRecognized = DateTime.Today, Amount = 31, PrintReceiptCode = "Y" });
            Save(new MemberPostingDto { MemberId = member.MemberId, PostingTypeId = 2, DatePosted = DateTime.Today, DateRecognized = DateTime.Today, Amount = 17.5m, PrintReceiptCode = "N" });
            var address = _f.DataSvc.GetPreference(Preference.ReportReturnAddr);
            // A two-line return address; only its second line is asserted below.
            address.PreferenceValue = "Riverside Club\n12 Mill Lane";
            Assert.True(_f.DataSvc.SetPreference(address).IsOk);
            _vm.CurrentReport = _vm.ReportList.Single(r => r.ReportName == "Receipts");
            string criteriaKey = null;
            // Captures the criteria key from the postings search, the same way the member list
            // test does, under the PostingReports token.
            Messenger.Default.Register<WorkspaceListSearchRequestMessage>(this, WorkspaceTypeEnum.PostingReports, m => criteriaKey = m.SearchRequest.CriteriaKey);
            var search = _f.Init(new PostingsSearchBasicViewModel(_f.SvcPkg, MefService.GetExportedValue<ISearchCriteriaService>(),
                new ViewDataReportSettingsDto(_vm.CurrentReport)));
            search.SelectedReceipt = search.ReceiptList.Single(r => r.DisplayName == "Selected");
            search.Search(true);
            Messenger.Default.Unregister(this);

            // The captured key limits the Receipts report to the postings the "Selected" search
            // chose.
            _vm.RunReportForCriteriaKey(criteriaKey, false);
            var text = Export("TXT");

            Assert.Contains("Received from: Receiver Rowers", text);
            Assert.Contains("Amount: 31.00", text);
            Assert.DoesNotContain("17.50", text);
            Assert.Contains("12 Mill Lane", text);
            // The return address labels and the statement run with a fresh key, so they cover
            // every record. Both must still carry the preference's address.
            Assert.Contains("12 Mill Lane", Run(Report("RptGenReturnAddress")));
            var statement = Run(Report("RptMemAcctStmt"));
            Assert.Contains("12 Mill Lane", statement);
            // Neither the slip's heading nor its return instruction may appear in the statement.
            Assert.DoesNotContain("Return address", statement);
            Assert.DoesNotContain("Please return this part", statement);

            // With AnswerYes set on the fixture, the clear is expected to go through, and the
            // group's only posting must then read "N".
            _f.AnswerYes = true;
            _vm.ClearAllReceiptFlags();
            Assert.Equal("N", _f.DataSvc.GetCollection<GroupPostingDto>(group.GroupId, 0).Single().PrintReceiptCode);
        }

        /// <summary>
        /// Print Receipt on a posting prints the receipt of that posting at once under each number
        /// the postings of members, donations, activities and groups ask for, and Members > Random
        /// prints the labels of the members chosen, on the printer chosen in Printer Setup (here a
        /// file).
        /// </summary>
        [Fact]
        public void PrintReceiptAndRandomLabels_PrintThoseRecordsOnThePrinterOfPrinterSetup()
        {
            var payer = new MemberDto { FirstName = "Pia", LastName = "Payer", StatusId = 1 };
            var chosen = new MemberDto { FirstName = "Carl", LastName = "Chosen", StatusId = 1 };
            var left = new MemberDto { FirstName = "Lou", LastName = "Leftout", StatusId = 1 };
            foreach (var member in new[] { payer, chosen, left })
            {
                Save(member);
                // Each member gets a current address row under workspace type 1 through raw SQL,
                // so every one of them has an address to print on a label.
                _f.Sql($"insert into {MariaDbFixture.DatabaseFolder}.sys_address (record_id, workspace_type_id, address, current_ind) values ({member.MemberId}, 1, '3 Label Row', 'Y')");
            }
            // Two postings for the same member, with receipt numbers 501 and 502. Only the first
            // one's PostingId is printed, so 502 must never appear.
            var posting = new MemberPostingDto { MemberId = payer.MemberId, PostingTypeId = 1, DatePosted = DateTime.Today, DateRecognized = DateTime.Today, Amount = 12.5m, ReceiptNumber = 501 };
            Save(posting);
            Save(new MemberPostingDto { MemberId = payer.MemberId, PostingTypeId = 1, DatePosted = DateTime.Today, DateRecognized = DateTime.Today, Amount = 99, ReceiptNumber = 502 });
            var file = Path.Combine(_f.Db.RootDirectory, "printed.pdf");
            // PrintToFile with a file name sends each print into the PDF file under the fixture's
            // root directory.
            Messenger.Default.Send(new PrinterSettingsChangedMessage(new PrinterSettings { PrintToFile = true, PrintFileName = file }));
            var remote = MefService.GetExportedValue<IRemoteReportService>();
            // Rereads the whole file on every call, so each assertion sees the latest print.
            string Printed() => Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(file));

            foreach (var receipt in new[] { RemoteSystemReportEnum.MemberDuesReceiptReport, RemoteSystemReportEnum.MemberDonationsReceiptReport,
                         RemoteSystemReportEnum.ActivityReceiptReport, RemoteSystemReportEnum.GroupReceiptReport })
            {
                // The file is deleted before each print so an assertion cannot pass on the output
                // of the previous receipt type. File.Delete does not throw when the file is
                // absent.
                File.Delete(file);
                // The same posting id goes to all four receipt types, and each must print that
                // posting's number, payer and amount.
                remote.PrintReceiptReport(receipt, posting.PostingId);
                Assert.True(!_f.Shown.Any(), string.Join("\n", _f.Shown));
                Assert.Contains("Receipt No. 501", Printed());
                Assert.Contains("Received from: Payer, Pia", Printed());
                Assert.Contains("Amount: 12.50", Printed());
                Assert.DoesNotContain("Receipt No. 502", Printed());
            }
            // Ids are joined with commas; the member left out of the list must not appear on the
            // printed labels.
            remote.PrintRandomMembersReport($"{payer.MemberId},{chosen.MemberId}");
            // Sent once the labels have printed; the checks below read the file that print left.
            Messenger.Default.Send(new PrinterSettingsChangedMessage(null));

            Assert.Contains("Payer", Printed());
            Assert.Contains("Chosen", Printed());
            Assert.DoesNotContain("Leftout", Printed());
        }

        /// <summary>
        /// Every report of a new database's catalogue is built from its class with its settings and
        /// its statement runs, over a record of each kind, with a search on the members' last name
        /// (which restricts nothing where the report's records are not members).
        /// </summary>
        [Fact]
        public void EveryCatalogueReport_BuildsWithItsSettingsAndRuns()
        {
            var db = MariaDbFixture.DatabaseFolder;
            // Seeds one row of each kind: a member, a club with the member linked to it, an
            // address for each under workspace types 1 and 2, a posting for each, and an activity
            // the member attended, plus a to-do. The inserts use max(id) to point at the row just
            // inserted.
            foreach (var sql in new[]
            {
                $"insert into {db}.members (fname, lname, display_id, status_id) values ('Dora', 'Seed', 'S-1', 1)",
                $"insert into {db}.clubs (clubname) values ('Seed Club')",
                $"insert into {db}.mem_club_rel (club_id, member_id) select (select max(id) from {db}.clubs), max(id) from {db}.members",
                $"insert into {db}.sys_address (record_id, workspace_type_id, address, current_ind) select max(id), 1, '1 Seed Road', 'Y' from {db}.members",
                $"insert into {db}.sys_address (record_id, workspace_type_id, address, current_ind) select max(id), 2, '2 Club Lane', 'Y' from {db}.clubs",
                $"insert into {db}.postings (posting_type_id, date_posted, amount, member_id) select 1, '2024-02-01', 25, max(id) from {db}.members",
                $"insert into {db}.postings (posting_type_id, date_posted, amount, group_id) select 1, '2024-02-01', 40, max(id) from {db}.clubs",
                $"insert into {db}.e_activity (act_name) values ('Seed Walk')",
                $"insert into {db}.act_attendance (attend_act_id, attend_member_id) select (select max(id) from {db}.e_activity), max(id) from {db}.members",
                $"insert into {db}.todo (record_type, description, due_date, assigned_user_id) values (3, 'Seed the reports', curdate(), 1)"
            })
            {
                _f.Sql(sql);
            }
            var key = Guid.NewGuid().ToString("N");
            // Stages one criterion under a fresh key: last name LIKE 'Se%'. It uses the
            // members.lname column's metadata id, and min(id) picks a single id if several rows
            // match.
            _f.Sql($"insert into {db}.sys_user_criteria (CriteriaKey, ColumnId, Sequence, Operator, DataValue) select '{key}', min(id), 1, 'LIKE', 'Se%' from {db}.sys_column_meta_data where tname = 'members' and cname = 'lname'");
            // Report workspace type ids mapped to the seeded name their reports must print;
            // reports of any other type only have to run.
            var expected = new Dictionary<int, string> { { 104, "Seed" }, { 105, "Seed Club" }, { 106, "Seed Walk" } };

            var failed = new List<string>();
            // Failures are collected rather than asserted one at a time, so a single run lists
            // every broken report instead of stopping at the first.
            foreach (var report in _vm.ReportList.Where(r => r.IsSystemReport).ToList())
            {
                try
                {
                    var text = Run(report, key);
                    // RptMemStats only has to run; it is exempt from the name check.
                    if (expected.TryGetValue(report.WorkspaceTypeId, out var name) && report.ClassName != "RptMemStats" && !text.Contains(name))
                    {
                        failed.Add(report.ClassName + " shows no " + name);
                    }
                }
                catch (Exception ex)
                {
                    // GetBaseException gives the innermost message. Shown is cleared because
                    // Export asserts it is empty, and a message from one failing report would
                    // otherwise fail every report after it.
                    failed.Add(report.ClassName + ": " + ex.GetBaseException().Message);
                    _f.Shown.Clear();
                }
            }

            Assert.True(failed.Count == 0, string.Join("\n", failed));
            // The to-do list runs with a fresh key, so it covers every record and must show the
            // seeded to-do's description.
            Assert.Contains("Seed the reports", Run(Report("RptGenToDoList")));
        }

        [Fact]
        public void MemberSummary_GroupsTurnedOffOnItsSettingsScreen_AreLeftOut()
        {
            var member = new MemberDto { FirstName = "Gus", LastName = "Grouper", StatusId = 1 };
            Save(member);
            var group = new GroupDto { GroupName = "Chess Circle" };
            Save(group);
            // Links the member to the group from today, so the summary has a group to show.
            Save(new MemberGroupRelDto { MemberId = member.MemberId, ClubId = group.GroupId, RelStartDate = DateTime.Today });
            var report = Report("RptMemSummary");
            // Before the setting changes, the summary must include the group.
            Assert.Contains("Chess Circle", Run(report));

            var settings = _f.Init(new MemberSummaryViewModel(_f.SvcPkg, report));
            settings.MaintDto.ShowGroups = false;
            // SaveChanges must persist the setting, since the next run builds the report again
            // from stored settings.
            Assert.True(settings.SaveChanges());

            Assert.DoesNotContain("Chess Circle", Run(report));
            // A freshly built settings view model reads ShowGroups as false, so the value was
            // stored and not only held in memory.
            Assert.False(_f.Init(new MemberSummaryViewModel(_f.SvcPkg, report)).MaintDto.ShowGroups);
        }

        [Fact]
        public void ReturnAddressLabels_SavedWithNoFormatRowSelected_KeepTheirFormatAndSaveTheStart()
        {
            var report = Report("RptGenReturnAddress");
            var settings = _f.Init(new MailingLabelFormatSettingsViewModel(_f.SvcPkg, report));
            // Remembers the format loaded at open, to compare after the save.
            int formatId = settings.MaintDto.FormatId;
            // A Ctrl-click on the chosen row leaves no row of the format grid selected.
            settings.ListSelectionChanged(new RadGridView().SelectedRows);
            // The start position is the one value changed, so the save must write it while keeping
            // the format.
            settings.MaintDto.StartPosition = 2;
            Assert.True(settings.SaveChanges(), string.Join("\n", _f.Shown));

            var reopened = _f.Init(new MailingLabelFormatSettingsViewModel(_f.SvcPkg, report));
            Assert.Equal(formatId, reopened.MaintDto.FormatId);
            Assert.Equal(2, reopened.MaintDto.StartPosition);
            // The start position is set back to 1 and saved, so later label runs on the shared
            // database begin at the first position.
            reopened.MaintDto.StartPosition = 1;
            Assert.True(reopened.SaveChanges());
        }

        [Fact]
        public void Favorites_AreAddedAndRemovedOnTheChooseReportDialog()
        {
            // The dialog is opened with a null report list in its view data.
            var choose = _f.Init(new LoadReportViewModel(_f.SvcPkg, new ViewDataOpenReportDto(null)));
            var waiver = choose.ActivityReportsList.Single(r => r.ClassName == "RptActLiabilityWaiver");
            // Selecting the waiver first makes it the report SetFavorite acts on.
            choose.ListSelectionChanged(new List<ReportDto> { waiver });

            // SetFavorite acts as a toggle: the first call adds the report and the second removes
            // it. Each check builds a new dialog view model, so the favorites list is read back
            // from storage.
            choose.SetFavorite();
            Assert.Contains(_f.Init(new LoadReportViewModel(_f.SvcPkg, new ViewDataOpenReportDto(null))).FavoritesList, r => r.ReportId == waiver.ReportId);

            choose.SetFavorite();
            Assert.DoesNotContain(_f.Init(new LoadReportViewModel(_f.SvcPkg, new ViewDataOpenReportDto(null))).FavoritesList, r => r.ReportId == waiver.ReportId);
        }

        [Fact]
        public void ChooseReport_UseOnTheRowHighlightedAsItOpens_ChoosesThatReport()
        {
            var viewData = new ViewDataOpenReportDto(_vm.ReportList);
            // The real form is fetched from MEF by its export name and disposed by the using
            // block.
            using (var view = (ViewBase)MefService.GetExportedValue<System.Windows.Forms.Form>("LoadReportView"))
            {
                view.SetParm(viewData);
                view.Show();
                // Once shown, the grid's current row is the highlighted one; its bound item is
                // kept to compare by reference.
                var highlighted = ((RadGridView)view.Controls.Find("gvMember", true).Single()).CurrentRow.DataBoundItem;

                ((System.Windows.Forms.Button)view.Controls.Find("btnSave", true).Single()).PerformClick();

                // Assert.Same needs the very object bound to the highlighted row, not merely an
                // equal one.
                Assert.Same(highlighted, viewData.SelectedRecord);
            }
        }

        [Fact]
        public void UserReportLogo_DeletedWhileTheLogoPreferenceIsNoBlobId_IsCleared()
        {
            // The report heading preference is set to a file name rather than a blob id, and the
            // finally block restores its earlier value.
            var heading = _f.DataSvc.GetPreference(Preference.ReportHeading);
            var before = heading.PreferenceValue;
            heading.PreferenceValue = "logo.png";
            Assert.True(_f.DataSvc.SetPreference(heading).IsOk);
            try
            {
                // User Report Logo > Delete > Yes > Save.
                var viewData = new ViewDataUdfLogoDto(new UserReportDto(), null);
                _f.AnswerYes = true;
                // WhileOpen receives the clicks to perform on the opened form and the call that
                // opens the logo dialog.
                ActivitiesTests.WhileOpen<Form>(view =>
                {
                    ActivitiesTests.Find<UdfReportLogoUserControl>(view).Controls.Find("btnDelete", true).OfType<MtImageButtonField>().Single().PerformClick();
                    ActivitiesTests.Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                }, () => MefService.GetExportedValue<IViewService>().OpenDialogWithParm(ExportKeys.UserReportLogoView, viewData, null));

                // After Delete and Save, the logo DTO must hold no blob data.
                Assert.Null(viewData.LogoDataDto.BlobData);
            }
            finally
            {
                heading.PreferenceValue = before;
                _f.DataSvc.SetPreference(heading);
            }
        }

        [Fact]
        public void Margins_SavedForAReport_ApplyToItsNextRunUntilReset()
        {
            var factory = MefService.GetExportedValue<IReportFactory>();
            var report = Report("RptMemNameIdList");
            // The factory's document is cast to Telerik's Report, so its page margins can be read.
            var rpt = (Report)factory.CreateReport(report, null).ReportDocument;
            var margins = factory.GetActiveMarginSettings();
            margins.MarginLeft = 1.5;

            // Saving margins of 1.5 for this report must make the next build use them.
            Assert.True(factory.SetActiveMarginSettings(margins, rpt).IsOk);
            var again = (Report)factory.CreateReport(report, null).ReportDocument;
            // Margins are compared to three decimal places.
            Assert.Equal(1.5, again.PageSettings.Margins.Left.Value, 3);

            // Reset must bring the next build back to a left margin of 0.25.
            Assert.True(factory.ResetMarginsToDefault(factory.GetActiveMarginSettings(), again).IsOk);
            Assert.Equal(0.25, ((Report)factory.CreateReport(report, null).ReportDocument).PageSettings.Margins.Left.Value, 3);
        }

        /// <summary>
        /// A new user report on the user report list, with its columns picked from their areas on
        /// the columns screen, saved.
        /// </summary>
        private (UdfReportListParentViewModel list, UdfReportListChildViewModel edit) NewUserReport(string name, params string[] fields)
        {
            // The list and its editing child are linked in both directions before any record
            // action is used on them.
            var list = _f.Init(new UdfReportListParentViewModel(_f.SvcPkg, MefService.GetExportedValue<IDirectoryService>(), MefService.GetExportedValue<IExportService>()));
            var edit = _f.Init(new UdfReportListChildViewModel(_f.SvcPkg));
            list.SetChildViewModelReference(edit);
            edit.SetParentViewModelReference(list);
            list.AddRecord();
            edit.RecordToEdit.ReportName = name;
            // Each new report is made a List report for the member reports workspace.
            edit.SelectedReportType = edit.ReportTypeList.Single(t => t.DataValueProperty == (int)UdfReportTypesEnum.List);
            edit.SelectedReportWorkspaceType = edit.ReportWorkspaceTypeList.Single(t => t.DataValueProperty == (int)WorkspaceTypeEnum.MemberReports);

            // The column screens are built on the report record being edited, so each saved column
            // belongs to that record.
            var columnList = _f.Init(new UdfColumnsParentViewModel(_f.SvcPkg, edit.RecordToEdit));
            var column = _f.Init(new UdfColumnsChildViewModel(_f.SvcPkg, edit.RecordToEdit));
            columnList.SetChildViewModelReference(column);
            column.SetParentViewModelReference(columnList);
            foreach (var field in fields)
            {
                columnList.AddRecord();
                // The area is chosen first, as the first one whose columns include the field; the
                // field is then picked from the field list.
                column.SelectedFieldArea = column.FieldAreaList.First(a => a.AssociatedColumnDtos.Any(c => c.ColumnName == field));
                column.SelectedField = column.FieldList.First(c => c.ColumnName == field);
                Assert.True(column.SaveChanges());
            }
            // The first column edited again: its width.
            columnList.ListSelectionChanged(new List<IDto> { columnList.RecordList[0] });
            columnList.EditRecord();
            column.RecordToEdit.ColumnWidth = 2.5;
            Assert.True(column.SaveChanges());
            Assert.True(edit.SaveChanges(), string.Join("\n", _f.Shown));
            // Refreshing is needed for the new report to appear in ReportList.
            _vm.RefreshReportList();
            return (list, edit);
        }

        [Fact]
        public void UserReport_BuiltWithTwoColumns_ShowsThoseColumnsOfEachMember()
        {
            Save(new MemberDto { FirstName = "Uma", LastName = "Udfson", CompanyName = "Udf Works", StatusId = 1 });

            var (_, edit) = NewUserReport("Names and companies", "lname", "company_name");
            // The layout preview shows the columns with sample values.
            using (var form = new System.Windows.Forms.Form())
            {
                // The preview is hosted in a shown form before Initialize is called.
                var preview = new UdfReportPreviewUserControl();
                form.Controls.Add(preview);
                form.Show();
                var shown = preview.Initialize(new ViewDataTDto<UserReportDto>(edit.RecordToEdit), new SaveCloseUserControl());
                Assert.True(shown.IsOk, shown.Message + " " + shown.Ex);
                var grid = form.Controls.Find("gvMain", true).OfType<MtGrid>().Single();
                // Headers are sorted before comparing, so this check ignores column order; the
                // next test checks order.
                Assert.Equal(new[] { "Company", "Last Name" }, grid.Columns.Select(c => c.HeaderText).OrderBy(h => h));
            }

            // Shown, it prints its title and its settings (the title) can be opened, as a system report's.
            ReportLoadedStateMessage loaded = null;
            // Captures the loaded-state message the run sends, to read HasSettings.
            Messenger.Default.Register<ReportLoadedStateMessage>(this, m => loaded = m);
            var text = Run(_vm.ReportList.Single(r => r.IsUserReport && r.ReportName == "Names and companies"));
            Messenger.Default.Unregister(this);

            Assert.True(loaded.HasSettings);
            Assert.Contains("Names and companies", text);
            // Headings follow the order the fields were picked, and the first column keeps the 2.5
            // width set on it.
            Assert.Equal(new[] { "Last Name", "Company" }, edit.RecordToEdit.ColumnList.Select(c => c.HeadingName));
            Assert.Equal(2.5, edit.RecordToEdit.ColumnList[0].ColumnWidth, 3);
            Assert.Contains("Last Name", text);
            Assert.Contains("Company", text);
            // Name and company must share one line of the text export, which shows they print in
            // the same row.
            Assert.Contains(text.Split('\n'), l => l.Contains("Udfson") && l.Contains("Udf Works"));
        }

        [Fact]
        public void UserReport_CopiedWithItsColumnsAndDeleted()
        {
            Save(new MemberDto { FirstName = "Cal", LastName = "Copyer", Email = "cal@example.org", StatusId = 1 });
            var (list, edit) = NewUserReport("E-mail list", "email");

            // The copy goes into the linked child, where it is renamed and saved as a new report.
            list.CopyRecord();
            edit.RecordToEdit.ReportName = "E-mail list copy";
            Assert.True(edit.SaveChanges(), string.Join("\n", _f.Shown));
            _vm.RefreshReportList();
            var copy = _vm.ReportList.Single(r => r.ReportName == "E-mail list copy");
            // The copy must carry exactly one column, the e-mail column of the original.
            var copiedColumn = Assert.Single(_f.DataSvc.GetCollection<UserReportColumnDto>(copy.ReportId));
            Assert.Equal("members.email", copiedColumn.TableColumnName);
            Assert.Contains("cal@example.org", Run(copy));

            // Selecting the copy makes DeleteRecord act on it; the original must stay in the list.
            list.ListSelectionChanged(new List<IDto> { list.RecordList.Single(r => r.ReportId == copy.ReportId) });
            _f.AnswerYes = true;
            list.DeleteRecord();
            _vm.RefreshReportList();
            Assert.DoesNotContain(_vm.ReportList, r => r.ReportId == copy.ReportId);
            Assert.Contains(_vm.ReportList, r => r.ReportName == "E-mail list");
        }

        [Fact]
        public void UserReport_NameThenEmail_PrintsAndExportsThemInThatOrderWithTheNames()
        {
            Save(new MemberDto { FirstName = "Nell", LastName = "Namer", Email = "nell@example.org", StatusId = 1 });
            NewUserReport("Names and e-mails", "name", "email");

            var text = Run(_vm.ReportList.Single(r => r.IsUserReport && r.ReportName == "Names and e-mails"));
            var line = text.Split('\n').Single(l => l.Contains("nell@example.org"));
            // The name field prints as "last, first", and it must come before the e-mail on the
            // same line.
            Assert.True(line.IndexOf("Namer, Nell") >= 0 && line.IndexOf("Namer, Nell") < line.IndexOf("nell@example.org"), line);

            var sheet = new XSSFWorkbook(new MemoryStream(new ReportProcessor().RenderReport("XLSX", _viewer.ReportSource, null).DocumentBytes)).GetSheetAt(0);
            var cells = Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow)
                .Select(r => r?.Cells.Select(c => c.StringCellValue).ToList()).Single(r => r != null && r.Contains("nell@example.org"));
            // Empty cells are dropped, leaving exactly the two values in the order they were
            // picked.
            Assert.Equal(new[] { "Namer, Nell", "nell@example.org" }, cells.Where(c => c.Length > 0));
        }
    }
}
