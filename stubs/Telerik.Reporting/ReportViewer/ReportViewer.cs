// Stand-in for the Telerik ReportViewer for WinForms (not available here): shows a report's
// rendered lines, and prints, previews and exports them. Written from the project's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using TextBox = System.Windows.Forms.TextBox;

namespace Telerik.ReportViewer.WinForms
{
    /// <summary>How the viewer shows the report.</summary>
    public enum ViewMode
    {
        Interactive,
        PrintPreview
    }

    /// <summary>
    ///     A report viewer: a toolbar, the report's text (or a print preview) and a search bar.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly ToolStrip _toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripButton _print = new ToolStripButton("Print");
        private readonly ToolStripButton _printPreview = new ToolStripButton("Print Preview") { CheckOnClick = true };
        private readonly ToolStripButton _pageSetup = new ToolStripButton("Page Setup");
        private readonly ToolStripButton _export = new ToolStripButton("Export");
        private readonly ToolStripButton _refresh = new ToolStripButton("Refresh");
        private readonly ToolStripButton _search = new ToolStripButton("Search");
        private readonly ToolStripLabel _progress = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };
        private readonly TextBox _text = new TextBox
        {
            Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill,
            Font = new Font(FontFamily.GenericMonospace, 10f), BackColor = SystemColors.Window, HideSelection = false
        };
        private readonly PrintPreviewControl _preview = new PrintPreviewControl { Dock = DockStyle.Fill, Visible = false };
        private readonly ToolStrip _searchStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Bottom, Visible = false };
        private readonly ToolStripTextBox _searchText = new ToolStripTextBox();
        private RenderedReport _rendered;
        private ViewMode _viewMode = ViewMode.Interactive;
        private PrinterSettings _printerSettings = new PrinterSettings();
        private int _generation;
        private Action _pendingShow;

        public ReportViewer()
        {
            // This toolbar has no page navigation, zoom or stop buttons, which Telerik's viewer
            // toolbar has. The interactive view here is one scrolling text box, not a series of
            // pages.
            _toolStrip.Items.AddRange(new ToolStripItem[] { _print, _printPreview, _pageSetup, _export, _refresh, _search, _progress });
            _print.Click += (s, e) => PrintReport();
            _printPreview.Click += (s, e) => ViewMode = _printPreview.Checked ? ViewMode.PrintPreview : ViewMode.Interactive;
            _pageSetup.Click += (s, e) => ShowPageSetup();
            _export.Click += (s, e) => ExportReport();
            _refresh.Click += (s, e) => RefreshReport();
            _search.Click += (s, e) => ToggleReportContentSearch();

            var findNext = new ToolStripButton("Find Next");
            findNext.Click += (s, e) => FindNext();
            _searchText.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                    return;
                FindNext();
                e.SuppressKeyPress = true;
            };
            _searchStrip.Items.AddRange(new ToolStripItem[] { new ToolStripLabel("Find:"), _searchText, findNext });

            Controls.Add(_text);
            Controls.Add(_preview);
            Controls.Add(_searchStrip);
            Controls.Add(_toolStrip);
        }

        #region Properties

        /// <summary>The report to show; RefreshReport runs it.</summary>
        public ReportSource ReportSource { get; set; }

        public ViewMode ViewMode
        {
            get => _viewMode;
            set
            {
                _viewMode = value;
                _printPreview.Checked = value == ViewMode.PrintPreview;
                ShowRendered();
            }
        }

        /// <summary>Shortcut keys for the toolbar commands, by command name (Print, Export, Refresh, Search).</summary>
        public IDictionary<Keys, string> AccessibilityKeyMap { get; set; }

        public bool ShowPrintButton { get => _print.Visible; set => _print.Visible = value; }

        public bool ShowPrintPreviewButton { get => _printPreview.Visible; set => _printPreview.Visible = value; }

        public bool ShowPageSetupButton { get => _pageSetup.Visible; set => _pageSetup.Visible = value; }

        public bool ShowExportButton { get => _export.Visible; set => _export.Visible = value; }

        public bool ShowRefreshButton { get => _refresh.Visible; set => _refresh.Visible = value; }

        public bool ShowSearchButton { get => _search.Visible; set => _search.Visible = value; }

        /// <summary>The stand-in has no back/forward history; the setting is kept.</summary>
        public bool ShowHistoryButtons { get; set; }

        /// <summary>The stand-in has no document map; the setting is kept.</summary>
        public bool ShowDocumentMapButton { get; set; }

        /// <summary>Shows "Generating report..." while the report runs.</summary>
        public bool ShowProgress { get; set; } = true;

        #endregion

        #region Commands

        /// <summary>Runs the report again (its data source included) and shows the result.</summary>
        public void RefreshReport()
        {
            var source = ReportSource;
            var generation = ++_generation;
            if (source == null)
            {
                _rendered = null;
                ShowRendered();
                return;
            }
            if (ShowProgress)
                _progress.Text = "Generating report...";
            Task.Run(() => ReportRenderer.Render(ReportRenderer.GetReport(source))).ContinueWith(t =>
            {
                Action show = () =>
                {
                    if (generation != _generation)
                        return;
                    _progress.Text = string.Empty;
                    if (t.IsFaulted)
                    {
                        _rendered = null;
                        ShowRendered();
                        _text.Text = "An error has occurred while processing the report:" + Environment.NewLine + t.Exception?.GetBaseException().Message;
                        return;
                    }
                    _rendered = t.Result;
                    ShowRendered();
                };
                if (IsDisposed)
                    return;
                if (IsHandleCreated)
                    BeginInvoke(show);
                else
                    _pendingShow = show; // shown once the viewer has a window
            });
        }

        /// <summary>Asks for a printer and prints the shown report.</summary>
        public void PrintReport()
        {
            if (ReportSource == null)
                return;
            using (var dialog = new PrintDialog { PrinterSettings = _printerSettings, UseEXDialog = true })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                _printerSettings = dialog.PrinterSettings;
            }
            var report = ReportRenderer.GetReport(ReportSource);
            ReportPrinter.Print(report, _rendered ?? ReportRenderer.Render(report), _printerSettings);
        }

        /// <summary>Shows or hides the search bar.</summary>
        public void ToggleReportContentSearch()
        {
            _searchStrip.Visible = !_searchStrip.Visible;
            if (_searchStrip.Visible)
                _searchText.Focus();
        }

        private void FindNext()
        {
            var find = _searchText.Text;
            if (string.IsNullOrEmpty(find))
                return;
            var start = _text.SelectionStart + _text.SelectionLength;
            var at = _text.Text.IndexOf(find, start, StringComparison.CurrentCultureIgnoreCase);
            if (at < 0)
                at = _text.Text.IndexOf(find, StringComparison.CurrentCultureIgnoreCase);
            if (at < 0)
                return;
            _text.Select(at, find.Length);
            _text.ScrollToCaret();
        }

        private void ExportReport()
        {
            if (ReportSource == null)
                return;
            // Only these five formats are offered here, whereas Telerik's export menu also lists
            // others, such as Word and image formats.
            var formats = new[] { "PDF", "XLSX", "TXT", "CSV", "HTML" };
            using (var dialog = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf|Excel (*.xlsx)|*.xlsx|Text (*.txt)|*.txt|CSV (*.csv)|*.csv|Web page (*.html)|*.html", FileName = ReportRenderer.GetReport(ReportSource).Name })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                var format = formats[Math.Max(0, Math.Min(formats.Length, dialog.FilterIndex) - 1)];
                var result = new ReportProcessor().RenderReport(format, ReportSource, null);
                File.WriteAllBytes(dialog.FileName, result.DocumentBytes);
            }
        }

        /// <summary>Lets the user change orientation and margins of the report's pages.</summary>
        private void ShowPageSetup()
        {
            if (ReportSource == null)
                return;
            var settings = ReportRenderer.GetReport(ReportSource).PageSettings;
            var pageSettings = new System.Drawing.Printing.PageSettings(_printerSettings) { Landscape = settings.Landscape };
            using (var dialog = new PageSetupDialog { PageSettings = pageSettings, PrinterSettings = _printerSettings })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
            }
            settings.Landscape = pageSettings.Landscape;
            var m = pageSettings.Margins;
            settings.Margins = new Reporting.Drawing.MarginsU(Reporting.Drawing.Unit.Inch(m.Left / 100.0), Reporting.Drawing.Unit.Inch(m.Right / 100.0),
                Reporting.Drawing.Unit.Inch(m.Top / 100.0), Reporting.Drawing.Unit.Inch(m.Bottom / 100.0));
            ShowRendered();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (AccessibilityKeyMap != null && AccessibilityKeyMap.TryGetValue(keyData, out var command))
            {
                switch (command)
                {
                    case "Print": PrintReport(); return true;
                    case "Export": ExportReport(); return true;
                    case "Refresh": RefreshReport(); return true;
                    case "Search": ToggleReportContentSearch(); return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            var show = System.Threading.Interlocked.Exchange(ref _pendingShow, null);
            if (show != null)
                BeginInvoke(show);
        }

        private void ShowRendered()
        {
            // A print preview needs a printer to measure pages; without one the text is shown.
            var preview = _viewMode == ViewMode.PrintPreview && _rendered != null && ReportSource != null && PrinterSettings.InstalledPrinters.Count > 0;
            _preview.Visible = preview;
            _text.Visible = !preview;
            if (preview)
            {
                var old = _preview.Document;
                _preview.Document = ReportPrinter.CreatePrintDocument(ReportRenderer.GetReport(ReportSource), _rendered, _printerSettings);
                old?.Dispose();
                _preview.InvalidatePreview();
            }
            _text.Text = _rendered == null ? string.Empty : string.Join(Environment.NewLine, _rendered.AllLines().ConvertAll(l => l.Text));
        }
    }
}
