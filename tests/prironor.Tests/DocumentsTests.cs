/*
 * Drives DocumentsViewModel on a real TextControlUserControl placed in a Form that is never shown.
 * The constructor builds a new form, editor and view model for each test, and Dispose unregisters
 * the editor from the Messenger and disposes the form. Text is typed through the editor's
 * selection and fields are picked through a FieldListViewModel, so documents are built the way a
 * user builds them, and WriteLetter saves one under a name. The tests then check the stored blob,
 * the prompt for unsaved changes, a cancelled Save As, personalized printing to a PostScript file,
 * page layout drawn on bitmaps, switching tabs after a search, and the messages shown when records
 * or fields are missing. _f.Shown collects the messages the client shows, and _f.AnswerYes sets
 * the answer given to its questions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.TextControl;
using prironor.Client.Common.ViewModels.TextControl;
using prironor.Client.Common.Views.TextControl;
using prironor.Client.Documents.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Messages;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls.UI;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Documents workspace's jobs through DocumentsViewModel on the editor DocumentsUserControl
    /// builds (TextControlUserControl over the TX Text Control stand-in), with the field list and
    /// TextControlDocumentService as MEF joins them, on the client fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class DocumentsTests : IDisposable
    {
        private readonly ClientFixture _f;
        /// <summary>
        /// The editor needs a parent form whose control has been created before Initialize is
        /// called on it.
        /// </summary>
        private readonly Form _form = new Form();
        private readonly TextControlUserControl _editor = new TextControlUserControl();
        private readonly DocumentsViewModel _vm;

        public DocumentsTests(ClientFixture fixture)
        {
            _f = fixture;
            // Shown is cleared so each test sees only its own messages. AnswerYes starts at false,
            // so an unsaved-changes question is answered No unless a test says otherwise.
            _f.LogIn();
            _f.Shown.Clear();
            _f.AnswerYes = false;
            _form.Controls.Add(_editor);
            // Creates the form's handle so that the editor inside it can be initialized in Edit
            // mode.
            _form.CreateControl();
            Assert.True(_editor.Initialize(_form, TextControlMode.Edit).IsOk);
            _vm = _f.Init(new DocumentsViewModel(_f.SvcPkg, _editor));
        }

        public void Dispose()
        {
            // Without this, messages that later tests send would still reach this test's editor.
            Messenger.Default.Unregister(_editor);
            _form.Dispose();
        }

        /// <summary>
        /// Searches the editor's child controls at every depth for the inner text box, and Single
        /// throws unless exactly one is found.
        /// </summary>
        private TXTextControl.TextControl Box => _editor.Controls.Find("tcEditControl", true).OfType<TXTextControl.TextControl>().Single();

        /// <summary>Types at the input position, as the user does.</summary>
        private void Type(string text) => Box.Selection.Text = text;

        /// <summary>Picks a field in the field list, as FieldListView does: it goes in at the input position.</summary>
        private DocumentFieldDto InsertField(string displayName)
        {
            // Builds a field list of inserted fields for the active document's workspace type.
            // Single throws if no field has the given display name.
            var fields = _f.Init(new FieldListViewModel(_f.SvcPkg, _vm.ActiveDocument.WorkspaceType, DocumentFieldTypeEnum.Inserted));
            var field = fields.Fields.Single(d => d.DisplayName == displayName);
            fields.HandleClickedField(field);
            return field;
        }

        /// <summary>A new letter: text, the first-name field picked from the field list, more text.</summary>
        private DocumentFieldDto WriteLetter(string name)
        {
            // Starts a new untitled document in the editor. When the current document has unsaved
            // changes, a question is asked first.
            _vm.AddDocument();
            Type("Dear ");
            var firstName = InsertField("First Name");
            Type(",\nwelcome to the club.");
            _vm.ActiveDocument.DocumentName = name;
            // If the save fails, the assertion shows every message the client displayed.
            Assert.True(_vm.SaveDocument(), string.Join("\n", _f.Shown));
            return firstName;
        }

        private MemberDto Member(string first, string last, string company = null)
        {
            var member = new MemberDto { FirstName = first, LastName = last, CompanyName = company, StatusId = 1 };
            // Update writes the new MemberId back into the object, and the record lists below are
            // built from it.
            Assert.True(_f.DataSvc.Update(member).IsOk);
            return member;
        }

        [Fact]
        public void Letter_SavedAsWord2007_ReopensWithItsTextAndMergeField()
        {
            var firstName = WriteLetter("Welcome letter");

            var saved = _f.DataSvc.GetCollection<DocumentDto>().Single(d => d.DocumentName == "Welcome letter");
            // A Word 2007 file is a zip container, and a zip file begins with the two bytes "PK".
            Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(saved.BlobData, 0, 2));
            Assert.Equal(WorkspaceTypeEnum.MemberDocuments, saved.WorkspaceType);

            _vm.AddDocument();
            // The editor is empty before loading, so the text checked next can only have come from
            // the stored blob.
            Assert.Equal(string.Empty, _editor.GetDocumentText(false));
            _vm.LoadDocument(saved);

            // The merge field reads back as its display name in braces, placed between the two
            // pieces of typed text.
            Assert.Equal("Dear {First Name},\nwelcome to the club.", _editor.GetDocumentText(false));
            var fieldList = _editor.GetEmbeddedFieldListAsync();
            // The field list comes from a task, so WaitFor polls until it has finished before
            // Result is read.
            ClientFixture.WaitFor(() => fieldList.IsCompleted);
            var field = fieldList.Result.Single();
            Assert.Equal(firstName.ColumnId, field.ColumnId);
            Assert.Equal(firstName.EmbedName, field.EmbeddedName);
            // A document that has just been loaded must not count as changed.
            Assert.False(_vm.ActiveDocument.IsDirty);
        }

        [Fact]
        public void UnsavedChanges_AreAskedAbout_AndDeleteRemovesTheDocument()
        {
            WriteLetter("Dues reminder");
            // Typing after the save makes the document dirty again.
            Type(" Thanks.");

            _vm.AddDocument();
            // AnswerYes is false, so the save question is answered No and the new document opens
            // without the typed text being saved.
            Assert.Contains("Do you want to save your changes?", _f.Shown);
            Assert.Equal("Untitled Document", _vm.ActiveDocument.DocumentName);
            Assert.Equal(string.Empty, _editor.GetDocumentText(false));

            _vm.LoadDocument(_f.DataSvc.GetCollection<DocumentDto>().Single(d => d.DocumentName == "Dues reminder"));
            // The reloaded copy lacks " Thanks.", which shows that answering No dropped the
            // unsaved text.
            Assert.DoesNotContain("Thanks", _editor.GetDocumentText(false));
            // The delete confirmation needs a Yes answer.
            _f.AnswerYes = true;
            _vm.DeleteDocument();
            Assert.DoesNotContain(_f.DataSvc.GetCollection<DocumentDto>(), d => d.DocumentName == "Dues reminder");
        }

        [Fact]
        public void SaveAs_CancelledAtTheName_LeavesTheNextSaveOnTheSameDocument()
        {
            // A random suffix keeps this name apart from earlier runs on the same database, so the
            // Single below counts only this test's document.
            var name = "Renewal " + Guid.NewGuid().ToString("N").Substring(0, 6);
            WriteLetter(name);

            // Save As asks for the new name; its window is closed without one.
            void CloseNameWindow(object sender, EventArgs e)
            {
                // The handler runs on every idle pass and returns until the name window is
                // visible. It then removes itself before closing the window, so it acts only once.
                var ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "InputStringView" && f.Visible);
                if (ask == null) return;
                Application.Idle -= CloseNameWindow;
                ask.Close();
            }
            Application.Idle += CloseNameWindow;
            // SaveDocumentAs returns false when the name window closes without a name. The finally
            // block removes the handler even if the window never appeared.
            try { Assert.False(_vm.SaveDocumentAs()); }
            finally { Application.Idle -= CloseNameWindow; }

            Type(" See you soon.");
            Assert.True(_vm.SaveDocument(), string.Join("\n", _f.Shown));
            // Exactly one stored document has the name, so the save after the cancelled Save As
            // went to the same document and did not create a new one.
            Assert.Single(_f.DataSvc.GetCollection<DocumentDto>(), d => d.DocumentName == name);
        }

        [Fact]
        public void PrintPersonalized_PrintsEachMembersOwnFirstNameOnItsOwnPage_WithoutTheLinesLeftBlank()
        {
            WriteLetter("Club letter");
            // Puts the Company field on a line of its own, so a member without a company leaves an
            // empty line that the preference can remove.
            Type("\n");
            InsertField("Company");
            Type("\nBye");
            var members = new[] { Member("Anna", "Ames"), Member("Bert", "Brook", "Brook & Co") };
            // The record list is set directly, with one entry per member keyed by that member's
            // MemberId.
            _vm.ActiveDocument.SourceRecordList = new BindingList<WorkspaceListDto>(members
                .Select(m => new WorkspaceListDto { RecordId = m.MemberId, SearchName = m.FirstName + " " + m.LastName }).ToList());
            var file = Path.Combine(Path.GetTempPath(), "prironor-letters-" + Guid.NewGuid() + ".ps");
            // Printing to a file sends the merged pages to a PostScript file that can be read back
            // below.
            Messenger.Default.Send(new PrinterSettingsChangedMessage(new PrinterSettings { PrintToFile = true, PrintFileName = file }));
            _f.AnswerYes = true;
            var removeBlankLines = _f.DataSvc.GetPreference(Preference.MergeRemoveBlankLines);
            removeBlankLines.BoolValueDisplay = true;
            // The blank-line preference is switched on here and switched off again right after the
            // print, before any assertion can fail.
            Assert.True(_f.DataSvc.SetPreference(removeBlankLines).IsOk);

            // The first merged letter is previewed: choose Print All there.
            PreviewView preview = null;
            // The timer ticks every 100 ms on the UI thread while the print runs. It finds the
            // preview window and chooses Print All there.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var open = Application.OpenForms.OfType<PreviewView>().FirstOrDefault();
                    // Keeps the last preview that was seen, so it can still be unregistered after
                    // it has closed.
                    preview = open ?? preview;
                    var button = open?.Controls.Find("btnSendOptions", true).OfType<MtSplitButton>().FirstOrDefault();
                    // Ticks that come before the preview opens do nothing, because of the
                    // null-conditional calls. Single throws if no menu item is called Print All.
                    button?.Items.Cast<MtRadMenuItem>().Single(i => i.Text == "Print All").PerformClick();
                };
                timer.Start();
                // The progress callback is ignored.
                var print = _vm.PrintPersonalizedAsync((max, current, visible) => { });
                ClientFixture.WaitFor(() => print.IsCompleted);
                removeBlankLines.BoolValueDisplay = false;
                _f.DataSvc.SetPreference(removeBlankLines);
                // The closed preview keeps its messenger registrations (ViewBase never drops them).
                Messenger.Default.Unregister(preview);
                Assert.True(print.Result.IsOk, print.Result.Message + string.Join("\n", _f.Shown));
            }

            // Splits the PostScript file at its "%%Page:" markers. Skip(1) drops the prolog that
            // comes before the first page.
            var pages = Regex.Split(File.ReadAllText(file), "%%Page:").Skip(1).ToList();
            File.Delete(file);
            Assert.Equal(2, pages.Count);
            Assert.Contains("(Dear Anna,)", pages[0]);
            Assert.Contains("(Dear Bert,)", pages[1]);
            // Anna has no company: as the preference says, her company line goes.
            Assert.Matches(@"\(welcome to the club\.\) show\n[^\n]*\(Bye\) show", pages[0]);
            // Bert's company line sits between the two lines.
            Assert.Matches(@"\(welcome to the club\.\) show\n[^\n]*\(Brook & Co\) show\n[^\n]*\(Bye\) show", pages[1]);
        }

        /// <summary>
        /// A print job drawn page by page on bitmaps at 100 dots to the inch, instead of on a printer
        /// (Mono's PrintDocument prints only to an installed one).
        /// </summary>
        private sealed class RecordedPrint : PrintDocument
        {
            public List<Bitmap> Pages { get; } = new List<Bitmap>();

            /// <summary>
            /// A preview controller renders to images, so no printer is needed.
            /// </summary>
            public RecordedPrint() => PrintController = new PreviewPrintController();

            /// <summary>
            /// Draws the pages itself before the base print loop starts. Each pass makes a bitmap
            /// of 1000 x 1200 pixels at 100 dpi, which is 10 x 12 inches. It hands OnPrintPage the
            /// whole bitmap as both the page and the margin bounds, and repeats while HasMorePages
            /// is set. At 100 dpi, the hundredths of an inch that page coordinates use equal
            /// pixels.
            /// </summary>
            protected override void OnBeginPrint(PrintEventArgs e)
            {
                PrintPageEventArgs page;
                do
                {
                    var bitmap = new Bitmap(1000, 1200);
                    bitmap.SetResolution(100, 100);
                    Pages.Add(bitmap);
                    using (var graphics = Graphics.FromImage(bitmap))
                        OnPrintPage(page = new PrintPageEventArgs(graphics, new Rectangle(Point.Empty, bitmap.Size), new Rectangle(Point.Empty, bitmap.Size), DefaultPageSettings));
                } while (page.HasMorePages);
                // Cancelling stops PrintDocument from going on to its own page loop after the
                // pages have been drawn here.
                e.Cancel = true;
            }
        }

        [Fact]
        public void Print_AParagraphWiderThanThePage_IsWrappedInsideTheMarginsOnThePageSetupPaper()
        {
            _vm.AddDocument();
            // Eight copies of the sentence make one paragraph far wider than a line, so it must
            // wrap.
            Type("Dear member,\n" + string.Join(" ", Enumerable.Repeat("every word of this long paragraph is printed inside the margins.", 8)));
            var print = new RecordedPrint();
            // As the editor prints a merged letter.
            using (var server = _editor.GetServerTextControl())
            {
                // The server control is loaded from the editor's bytes in the internal format and
                // printed into RecordedPrint, which is how a merged letter is printed.
                server.Create();
                server.Load(_editor.GetDocumentBytes(), TXTextControl.BinaryStreamType.InternalFormat);
                server.Print(print);
            }

            // A new document's Page Setup: 8.5 x 11 in, 1 in margins (with no printer installed Mono gives the paper only in the text).
            Assert.Contains("Height=1100 Width=850", print.DefaultPageSettings.ToString());
            // Paper sizes are given in hundredths of an inch, so 850 x 1100 is 8.5 x 11 in.
            var page = Assert.Single(print.Pages);
            // Lists every column that holds at least one pixel with non-zero alpha. The new bitmap
            // starts out fully transparent, so only drawn text counts.
            var inked = Enumerable.Range(0, page.Width).Where(x => Enumerable.Range(0, page.Height).Any(y => page.GetPixel(x, y).A > 0)).ToList();
            // A 1 in left margin at 100 dpi is x = 100. The range allows for where the first glyph
            // starts.
            Assert.InRange(inked.Min(), 100, 110);
            // The right margin is at 8.5 − 1 = 7.5 in, which is x = 750. A maximum between 650 and
            // 750 means the lines wrap inside the margin while still filling most of its width.
            Assert.InRange(inked.Max(), 650, 750);
            // The last inked row must be below row 160, so more than one line was printed. It must
            // also be above the bottom margin at 11 − 1 = 10 in, which is y = 1000.
            Assert.InRange(Enumerable.Range(0, page.Height).Last(y => Enumerable.Range(0, page.Width).Any(x => page.GetPixel(x, y).A > 0)), 160, 1000);
        }

        [Fact]
        public void DocumentEditorTab_OpensAfterTheRecordListsSearchFilledTheList()
        {
            var member = Member("Rita", "Search");
            // The whole view is taken from MEF by its export name, as the program opens it.
            using (var view = MefService.GetExportedValue<Form>("DocumentsView"))
            {
                view.Show();
                // The message starts a new document in the view, so the record-list and editor
                // tabs have a document to show.
                Messenger.Default.Send(new ActionAddDocumentMessage());
                var pages = view.Controls.Find("PageView", true).OfType<RadPageView>().Single();
                // The tabs are buttons in a flow panel. They are matched by how their text begins,
                // because the text also carries a count such as "Record List (0)".
                Button Tab(string text) => pages.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text.StartsWith(text));
                Tab("Record List").PerformClick();
                Assert.Equal("pgRecordList", pages.SelectedPage.Name);

                // Search... opens the search window over the view; its Search fills the list.
                void Search(object sender, EventArgs e)
                {
                    // The handler returns until the search window is visible, then removes itself,
                    // clicks Search and waits until the tab no longer reads "Record List (0)".
                    var search = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "WorkspaceSearchView" && f.Visible);
                    if (search == null) return;
                    Application.Idle -= Search;
                    search.Controls.Find("btnSearch", true).OfType<MtButton>().Single().PerformClick();
                    ClientFixture.WaitFor(() => pages.SelectedPage.Text != "Record List (0)");
                    search.Close();
                }
                Application.Idle += Search;
                // The Idle handler does its work while this click is in progress, so by the time
                // the next line runs the list is filled and the search window is closed.
                view.Controls.Find("btnSearch", true).OfType<MtButton>().Single().PerformClick();

                Tab("Document Editor").PerformClick();
                Assert.Equal("pgDocument", pages.SelectedPage.Name);
                view.Close();
                // The closed view keeps its messenger registrations, so it is unregistered here.
                Messenger.Default.Unregister(view);
            }
            // Unregistered, the client keeps only a few members.
            _f.Sql($"DELETE FROM {MariaDbFixture.DatabaseFolder}.members WHERE id = {member.MemberId}");
        }

        [Fact]
        public void Print_WithoutRecordsOrWithoutFields_GivesTheCodesMessages()
        {
            WriteLetter("Field letter");
            // No record list is set, so the print is cancelled with the message checked below.
            // Since it stops there, the progress callback may be null.
            var noRecords = _vm.PrintPersonalizedAsync(null);
            ClientFixture.WaitFor(() => noRecords.IsCompleted);
            Assert.True(noRecords.Result.IsCancel);
            Assert.Contains(_f.Shown, m => m.StartsWith("No Record List has been generated for this document."));

            _vm.AddDocument();
            Type("No fields here.");
            _vm.ActiveDocument.SourceRecordList = new BindingList<WorkspaceListDto> { new WorkspaceListDto { RecordId = Member("Carl", "Cole").MemberId } };
            // This document has records but no embedded fields, so the generic print is cancelled
            // as well.
            Assert.True(_vm.PrintGeneric().IsCancel);
            Assert.Contains(_f.Shown, m => m.StartsWith("A Record List has been generated; but, this document does not contain any embedded fields"));
        }
    }
}
