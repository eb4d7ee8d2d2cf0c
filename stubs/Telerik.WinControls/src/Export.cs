// Stand-in for the grid export of Telerik UI for WinForms (Telerik.WinControls.Export): writes a
// RadGridView's visible columns and rows to .xlsx (through NPOI), tab-separated .txt, .csv or a
// plain tabular .pdf, on a background thread with progress and completion events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;

namespace Telerik.WinControls.Export
{
    public enum SpreadExportFormat { Xlsx, Xls, Csv, Txt, Pdf }
    public enum FileExportMode { CreateOrOverrideFile, NewSheetInExistingFile }

    /// <summary>Writes spreadsheet files.</summary>
    public class SpreadExportRenderer
    {
    }

    /// <summary>Writes PDF files.</summary>
    public class PdfExportRenderer
    {
    }

    public class PdfExportSettings
    {
        public string Author { get; set; }
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Creator { get; set; }
    }

    /// <summary>A cell about to be written to the PDF; its alignment may be changed.</summary>
    public class PdfCellElement
    {
        public Type ColumnType { get; internal set; }
        public string Text { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public bool IsHeader { get; internal set; }
    }

    public class PdfExportCellFormattingEventArgs : EventArgs
    {
        public PdfExportCellFormattingEventArgs(PdfCellElement cell, int rowIndex, GridViewDataColumn column)
        {
            CellElement = cell;
            RowIndex = rowIndex;
            Column = column;
        }

        public PdfCellElement CellElement { get; }
        public int RowIndex { get; }
        public GridViewDataColumn Column { get; }
    }

    public delegate void PdfExportCellFormattingEventHandler(object sender, PdfExportCellFormattingEventArgs e);

    /// <summary>What an export reads from the grid: the columns and each row's raw value and text.</summary>
    internal class GridSnapshot
    {
        public List<GridViewDataColumn> Columns { get; } = new List<GridViewDataColumn>();
        public List<object[]> RawValues { get; } = new List<object[]>();
        public List<string[]> Texts { get; } = new List<string[]>();

        public static GridSnapshot Take(RadGridView grid, HiddenOption hiddenColumns, HiddenOption hiddenRows)
        {
            var snapshot = new GridSnapshot();
            if (grid == null) return snapshot;
            snapshot.Columns.AddRange(grid.Columns.Where(c => c.IsVisible || hiddenColumns != HiddenOption.DoNotExport)
                .OrderBy(c => c.GridColumn?.DisplayIndex ?? c.Index));
            foreach (var row in grid.ViewRows)
            {
                if (!row.IsVisible && hiddenRows == HiddenOption.DoNotExport && row.GridRow != null) continue;
                snapshot.RawValues.Add(snapshot.Columns.Select(c => grid.GetRawValue(row, c)).ToArray());
                snapshot.Texts.Add(snapshot.Columns.Select(c => grid.GetFormattedText(row, c)).ToArray());
            }
            return snapshot;
        }
    }

    /// <summary>Common part of the exporters: the background run and its events.</summary>
    public abstract class GridExportBase
    {
        protected GridExportBase(RadGridView grid)
        {
            Grid = grid;
        }

        public event ProgressChangedEventHandler AsyncExportProgressChanged;
        public event AsyncCompletedEventHandler AsyncExportCompleted;

        protected RadGridView Grid { get; }
        public HiddenOption HiddenColumnOption { get; set; }
        public HiddenOption HiddenRowOption { get; set; }

        /// <summary>Writes the file now, on the calling thread.</summary>
        public void RunExport(string fileName, object renderer)
        {
            // The renderer argument is ignored here and this class always writes the file itself,
            // unlike the library, which hands the writing to the given renderer.
            var snapshot = GridSnapshot.Take(Grid, HiddenColumnOption, HiddenRowOption);
            Write(fileName, snapshot, p => { });
        }

        /// <summary>Reads the grid now, writes the file on a background thread and raises the events on this thread.</summary>
        public void RunExportAsync(string fileName, object renderer)
        {
            var snapshot = GridSnapshot.Take(Grid, HiddenColumnOption, HiddenRowOption);
            var context = SynchronizationContext.Current;
            void Post(Action action)
            {
                if (context != null) context.Post(_ => action(), null);
                else action();
            }
            Task.Run(() =>
            {
                Exception error = null;
                try
                {
                    Write(fileName, snapshot, p => Post(() => AsyncExportProgressChanged?.Invoke(this, new ProgressChangedEventArgs(p, null))));
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                Post(() => AsyncExportCompleted?.Invoke(this, new AsyncCompletedEventArgs(error, false, fileName)));
            });
        }

        internal abstract void Write(string fileName, GridSnapshot snapshot, Action<int> progress);

        protected static void Report(Action<int> progress, int done, int total, ref int last)
        {
            var percent = total == 0 ? 100 : done * 100 / total;
            if (percent != last)
            {
                last = percent;
                progress(percent);
            }
        }
    }

    /// <summary>Exports a grid to .xlsx, .csv or tab-separated .txt.</summary>
    public class GridViewSpreadExport : GridExportBase
    {
        public GridViewSpreadExport(RadGridView grid) : base(grid) { }

        /// <summary>
        /// FileExportMode is never read in this stub. The file is always created or overwritten, so
        /// NewSheetInExistingFile does not add a sheet to an existing workbook, as the library
        /// does.
        /// </summary>
        public FileExportMode FileExportMode { get; set; }
        public SpreadExportFormat ExportFormat { get; set; } = SpreadExportFormat.Xlsx;
        public string SheetName { get; set; } = "Sheet1";
        /// <summary>
        /// ExportVisualSettings is never read in this stub. Cells get only bold headers and number
        /// or date formats, whereas the library with this set carries the grid's fonts and colours
        /// into the file.
        /// </summary>
        public bool ExportVisualSettings { get; set; }

        internal override void Write(string fileName, GridSnapshot snapshot, Action<int> progress)
        {
            switch (ExportFormat)
            {
                case SpreadExportFormat.Csv:
                    WriteDelimited(fileName, snapshot, ",", progress);
                    break;
                case SpreadExportFormat.Txt:
                    WriteDelimited(fileName, snapshot, "\t", progress);
                    break;
                // Xls and Pdf also land here and produce an .xlsx workbook, unlike the library,
                // which writes a PDF for Pdf.
                default:
                    WriteXlsx(fileName, snapshot, progress);
                    break;
            }
        }

        private static void WriteDelimited(string fileName, GridSnapshot snapshot, string separator, Action<int> progress)
        {
            string Quote(string s)
            {
                s = s ?? string.Empty;
                if (separator == "\t") return s.Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
                return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            }
            int last = -1;
            using (var writer = new StreamWriter(fileName, false, new UTF8Encoding(true)))
            {
                writer.WriteLine(string.Join(separator, snapshot.Columns.Select(c => Quote(c.HeaderText))));
                for (int i = 0; i < snapshot.Texts.Count; i++)
                {
                    writer.WriteLine(string.Join(separator, snapshot.Texts[i].Select(Quote)));
                    Report(progress, i + 1, snapshot.Texts.Count, ref last);
                }
            }
        }

        private void WriteXlsx(string fileName, GridSnapshot snapshot, Action<int> progress)
        {
            var workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet(string.IsNullOrEmpty(SheetName) ? "Sheet1" : SheetName);
            var format = workbook.CreateDataFormat();
            var headerStyle = workbook.CreateCellStyle();
            var headerFont = workbook.CreateFont();
            headerFont.IsBold = true;
            headerStyle.SetFont(headerFont);
            var styles = new Dictionary<string, ICellStyle>();
            ICellStyle Style(string dataFormat)
            {
                if (!styles.TryGetValue(dataFormat, out var style))
                {
                    style = workbook.CreateCellStyle();
                    style.DataFormat = format.GetFormat(dataFormat);
                    styles[dataFormat] = style;
                }
                return style;
            }

            var header = sheet.CreateRow(0);
            for (int c = 0; c < snapshot.Columns.Count; c++)
            {
                var cell = header.CreateCell(c);
                cell.SetCellValue(snapshot.Columns[c].HeaderText ?? string.Empty);
                cell.CellStyle = headerStyle;
                var width = Math.Max(40, snapshot.Columns[c].Width);
                sheet.SetColumnWidth(c, Math.Min(255 * 256, width * 256 / 7));
            }

            int last = -1;
            for (int r = 0; r < snapshot.RawValues.Count; r++)
            {
                var row = sheet.CreateRow(r + 1);
                for (int c = 0; c < snapshot.Columns.Count; c++)
                {
                    var column = snapshot.Columns[c];
                    var raw = snapshot.RawValues[r][c];
                    var text = snapshot.Texts[r][c];
                    var cell = row.CreateCell(c);
                    WriteCell(cell, column, raw, text, Style);
                }
                Report(progress, r + 1, snapshot.RawValues.Count, ref last);
            }

            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }

        private static void WriteCell(ICell cell, GridViewDataColumn column, object raw, string text, Func<string, ICellStyle> style)
        {
            if (raw == null || raw is DBNull || column.DataTypeConverter != null || column is GridViewImageColumn)
            {
                cell.SetCellValue(text ?? string.Empty);
                return;
            }
            switch (column.ExcelExportType)
            {
                case DisplayFormatType.Text:
                case DisplayFormatType.Percentage:
                    cell.SetCellValue(text ?? string.Empty);
                    return;
            }
            if (raw is DateTime date)
            {
                cell.SetCellValue(date);
                switch (column.ExcelExportType)
                {
                    case DisplayFormatType.Time:
                    case DisplayFormatType.ShortTime:
                    case DisplayFormatType.LongTime:
                        cell.CellStyle = style("h:mm AM/PM");
                        break;
                    case DisplayFormatType.ShortDate:
                    case DisplayFormatType.GeneralDate:
                    case DisplayFormatType.DateTime:
                        cell.CellStyle = style(column.FormatString == "{0:d}" ? "m/d/yyyy" : "m/d/yyyy h:mm");
                        break;
                    default:
                        cell.CellStyle = style("m/d/yyyy");
                        break;
                }
                return;
            }
            if (raw is decimal || raw is double || raw is float || raw is int || raw is long || raw is short || raw is byte)
            {
                cell.SetCellValue(Convert.ToDouble(raw, CultureInfo.InvariantCulture));
                var places = column is GridViewDecimalColumn d ? d.DecimalPlaces : 0;
                var numberFormat = places > 0 ? "#,##0." + new string('0', places) : "#,##0";
                if (column.ExcelExportType == DisplayFormatType.NumericFormat2 || column.ExcelExportType == DisplayFormatType.Currency) numberFormat = "#,##0.00";
                cell.CellStyle = style(numberFormat);
                return;
            }
            if (raw is bool b)
            {
                cell.SetCellValue(b);
                return;
            }
            cell.SetCellValue(text ?? string.Empty);
        }
    }

    /// <summary>Exports a grid to a PDF table: a header line, then the column headers and rows, page by page.</summary>
    public class GridViewPdfExport : GridExportBase
    {
        public GridViewPdfExport(RadGridView grid) : base(grid) { }

        public event PdfExportCellFormattingEventHandler CellFormatting;

        public bool ShowHeaderAndFooter { get; set; }
        public float HeaderHeight { get; set; } = 30;
        /// <summary>
        /// Only the size of HeaderFont is used, clamped between 8 and 60% of HeaderHeight. The
        /// header is always drawn in Helvetica-Bold, not in the font given, unlike the library.
        /// </summary>
        public Font HeaderFont { get; set; } = new Font("Arial", 12);
        public string LeftHeader { get; set; }
        /// <summary>
        /// MiddleHeader, RightHeader and LeftFooter are never drawn in this stub. Only LeftHeader
        /// and a fixed "Page n" footer appear, whereas the library places all of its header and
        /// footer texts.
        /// </summary>
        public string MiddleHeader { get; set; }
        public string RightHeader { get; set; }
        public string LeftFooter { get; set; }
        public bool ReverseHeaderOnEvenPages { get; set; }
        public Padding PageMargins { get; set; } = new Padding(10);
        /// <summary>
        /// Only Title and Author reach the document information here. Subject and Creator are never
        /// written, and Producer is a fixed text.
        /// </summary>
        public PdfExportSettings ExportSettings { get; set; } = new PdfExportSettings();
        public bool FitToPageWidth { get; set; } = true;
        /// <summary>Page size in millimetres.</summary>
        public SizeF PageSize { get; set; } = new SizeF(210, 297);

        internal override void Write(string fileName, GridSnapshot snapshot, Action<int> progress)
        {
            const float mm = 72f / 25.4f;
            float pageWidth = PageSize.Width * mm, pageHeight = PageSize.Height * mm;
            float left = PageMargins.Left * mm, right = PageMargins.Right * mm, top = PageMargins.Top * mm, bottom = PageMargins.Bottom * mm;
            float usable = pageWidth - left - right;
            const float fontSize = 8f, rowHeight = 12f;

            var columns = snapshot.Columns;
            float totalWidth = Math.Max(1, columns.Sum(c => Math.Max(20, c.Width)));
            float scale = FitToPageWidth || totalWidth * 0.75f > usable ? usable / totalWidth : 0.75f;
            var widths = columns.Select(c => Math.Max(20, c.Width) * scale).ToArray();

            var header = new PdfCellElement[columns.Count];
            for (int c = 0; c < columns.Count; c++)
            {
                header[c] = new PdfCellElement { ColumnType = columns[c].GetType(), Text = columns[c].HeaderText, TextAlignment = columns[c].HeaderTextAlignment, IsHeader = true };
            }

            var pages = new List<StringBuilder>();
            StringBuilder page = null;
            float y = 0;
            int pageNumber = 0;

            void NewPage()
            {
                page = new StringBuilder();
                pages.Add(page);
                pageNumber++;
                y = pageHeight - top;
                if (ShowHeaderAndFooter)
                {
                    float size = Math.Max(8, Math.Min(HeaderHeight * 0.6f, HeaderFont?.SizeInPoints ?? 12));
                    bool reverse = ReverseHeaderOnEvenPages && pageNumber % 2 == 0;
                    var headerText = LeftHeader ?? string.Empty;
                    float x = reverse ? pageWidth - right - TextWidth(headerText, size) : left;
                    Text(page, "F2", size, x, y - size, headerText);
                    y -= HeaderHeight;
                    Text(page, "F1", fontSize, left, bottom - fontSize - 2, $"Page {pageNumber}");
                }
                float hx = left;
                for (int c = 0; c < columns.Count; c++)
                {
                    Cell(page, "F2", header[c], hx, y, widths[c], fontSize, rowHeight);
                    hx += widths[c];
                }
                y -= rowHeight;
                page.AppendFormat(CultureInfo.InvariantCulture, "0.5 w {0:0.##} {1:0.##} m {2:0.##} {1:0.##} l S\n", left, y + 2, left + usable);
            }

            NewPage();
            int last = -1;
            for (int r = 0; r < snapshot.Texts.Count; r++)
            {
                if (y - rowHeight < bottom + (ShowHeaderAndFooter ? rowHeight : 0)) NewPage();
                float x = left;
                for (int c = 0; c < columns.Count; c++)
                {
                    var cell = new PdfCellElement { ColumnType = columns[c].GetType(), Text = snapshot.Texts[r][c], TextAlignment = columns[c].TextAlignment };
                    CellFormatting?.Invoke(this, new PdfExportCellFormattingEventArgs(cell, r, columns[c]));
                    Cell(page, "F1", cell, x, y, widths[c], fontSize, rowHeight);
                    x += widths[c];
                }
                y -= rowHeight;
                Report(progress, r + 1, snapshot.Texts.Count, ref last);
            }

            WritePdf(fileName, pages, pageWidth, pageHeight);
        }

        private static float TextWidth(string text, float size) => (text ?? string.Empty).Length * size * 0.5f;

        private static void Cell(StringBuilder page, string font, PdfCellElement cell, float x, float y, float width, float size, float height)
        {
            var text = (cell.Text ?? string.Empty).Replace("\r", " ").Replace("\n", " ");
            int fits = Math.Max(0, (int)((width - 4) / (size * 0.5f)));
            if (text.Length > fits) text = fits > 1 ? text.Substring(0, fits - 1) + "…" : string.Empty;
            float textWidth = TextWidth(text, size);
            float tx;
            switch (cell.TextAlignment)
            {
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    tx = x + width - 2 - textWidth;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    tx = x + (width - textWidth) / 2;
                    break;
                default:
                    tx = x + 2;
                    break;
            }
            Text(page, font, size, tx, y - height + 3, text);
        }

        private static void Text(StringBuilder page, string font, float size, float x, float y, string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            page.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1:0.##} Tf {2:0.##} {3:0.##} Td ({4}) Tj ET\n", font, size, x, y, Escape(text));
        }

        private static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (var ch in text)
            {
                char c = ch == '…' ? '\u0085' : ch;
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\').Append(c);
                else if (c < 32) sb.Append(' ');
                else if (c > 255) sb.Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private void WritePdf(string fileName, List<StringBuilder> pages, float width, float height)
        {
            var latin1 = Encoding.GetEncoding(28591);
            var offsets = new List<long>();
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                void Raw(string s)
                {
                    var bytes = latin1.GetBytes(s);
                    stream.Write(bytes, 0, bytes.Length);
                }
                void Obj(string body)
                {
                    offsets.Add(stream.Position);
                    Raw($"{offsets.Count} 0 obj\n{body}\nendobj\n");
                }

                Raw("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
                int pagesId = 2, font1 = 3, font2 = 4, infoId = 5, firstPage = 6;
                var kids = string.Join(" ", pages.Select((p, i) => $"{firstPage + i * 2} 0 R"));
                Obj($"<< /Type /Catalog /Pages {pagesId} 0 R >>");
                Obj($"<< /Type /Pages /Kids [{kids}] /Count {pages.Count} >>");
                Obj("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
                Obj("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
                Obj($"<< /Title ({Escape(ExportSettings?.Title ?? string.Empty)}) /Author ({Escape(ExportSettings?.Author ?? string.Empty)}) /Producer (prironor) /CreationDate (D:{DateTime.Now:yyyyMMddHHmmss}) >>");
                for (int i = 0; i < pages.Count; i++)
                {
                    var content = pages[i].ToString();
                    Obj(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent {0} 0 R /MediaBox [0 0 {1:0.##} {2:0.##}] /Resources << /Font << /F1 {3} 0 R /F2 {4} 0 R >> >> /Contents {5} 0 R >>",
                        pagesId, width, height, font1, font2, firstPage + i * 2 + 1));
                    Obj($"<< /Length {latin1.GetByteCount(content)} >>\nstream\n{content}endstream");
                }
                long xref = stream.Position;
                var sb = new StringBuilder();
                sb.Append($"xref\n0 {offsets.Count + 1}\n0000000000 65535 f \n");
                foreach (var offset in offsets) sb.Append(offset.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                sb.Append($"trailer\n<< /Size {offsets.Count + 1} /Root 1 0 R /Info {infoId} 0 R >>\nstartxref\n{xref}\n%%EOF\n");
                Raw(sb.ToString());
            }
        }
    }
}
