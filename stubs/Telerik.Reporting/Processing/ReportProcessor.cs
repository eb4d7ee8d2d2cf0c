// Stand-in for the Telerik Reporting library (not available here): prints a report or renders it
// to a document (PDF, Excel, text, CSV or HTML) without a viewer. With "Print to file" set, the
// pages are written to the file as PDF by the stand-in itself (Mono's printing needs an installed
// printer even for a file).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Telerik.Reporting.Processing
{
    /// <summary>A rendered document.</summary>
    public class RenderingResult
    {
        public byte[] DocumentBytes { get; internal set; }

        public string MimeType { get; internal set; }

        public string Extension { get; internal set; }

        public string DocumentName { get; internal set; }
    }

    /// <summary>
    ///     Runs reports: to a printer or to a document.
    /// </summary>
    public class ReportProcessor
    {
        /// <summary>Prints the report on the given printer (the default printer when null).</summary>
        public void PrintReport(ReportSource reportSource, PrinterSettings printerSettings)
        {
            var report = ReportRenderer.GetReport(reportSource);
            ReportPrinter.Print(report, ReportRenderer.Render(report), printerSettings);
        }

        /// <summary>Renders the report in the given format ("PDF", "XLSX", "TXT", "CSV" or "HTML"); deviceInfo is not used.</summary>
        public RenderingResult RenderReport(string format, ReportSource reportSource, Hashtable deviceInfo)
        {
            var report = ReportRenderer.GetReport(reportSource);
            var rendered = ReportRenderer.Render(report);
            var lines = rendered.AllLines();
            var result = new RenderingResult { DocumentName = string.IsNullOrEmpty(report.Name) ? "Report" : report.Name };
            switch ((format ?? string.Empty).ToUpperInvariant())
            {
                case "PDF":
                    result.DocumentBytes = PdfWriter.Write(report, rendered);
                    result.MimeType = "application/pdf";
                    result.Extension = "pdf";
                    break;
                case "XLSX":
                    result.DocumentBytes = ExcelWriter.Write(report, rendered);
                    result.MimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    result.Extension = "xlsx";
                    break;
                case "TXT":
                    result.DocumentBytes = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, lines.Select(l => l.Text)));
                    result.MimeType = "text/plain";
                    result.Extension = "txt";
                    break;
                case "CSV":
                    result.DocumentBytes = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine,
                        lines.Where(l => l.Cells.Count > 0).Select(l => string.Join(",", l.Cells.Select(Quote)))));
                    result.MimeType = "text/csv";
                    result.Extension = "csv";
                    break;
                case "HTML":
                    var html = new StringBuilder();
                    html.Append("<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(result.DocumentName)).Append("</title></head><body><table>");
                    foreach (var line in lines)
                    {
                        html.Append("<tr>");
                        foreach (var cell in line.Cells)
                            html.Append("<td>").Append(WebUtility.HtmlEncode(cell)).Append("</td>");
                        html.Append("</tr>");
                    }
                    html.Append("</table></body></html>");
                    result.DocumentBytes = Encoding.UTF8.GetBytes(html.ToString());
                    result.MimeType = "text/html";
                    result.Extension = "html";
                    break;
                default:
                    throw new NotSupportedException($"The rendering format '{format}' is not supported.");
            }
            return result;
        }

        private static string Quote(string cell) => "\"" + cell.Replace("\"", "\"\"") + "\"";
    }

    /// <summary>
    ///     Prints rendered lines in a fixed-pitch font, with the page header and footer on every page.
    /// </summary>
    internal static class ReportPrinter
    {
        /// <summary>Prints on the settings' printer, or writes the PDF to their file when printing to a file.</summary>
        public static void Print(Report report, RenderedReport rendered, PrinterSettings printerSettings)
        {
            if (printerSettings != null && printerSettings.PrintToFile && !string.IsNullOrEmpty(printerSettings.PrintFileName))
            {
                File.WriteAllBytes(printerSettings.PrintFileName, PdfWriter.Write(report, rendered));
                return;
            }
            using (var document = CreatePrintDocument(report, rendered, printerSettings))
                document.Print();
        }

        public static PrintDocument CreatePrintDocument(Report report, RenderedReport rendered, PrinterSettings printerSettings)
        {
            var document = new PrintDocument { DocumentName = string.IsNullOrEmpty(report.Name) ? "Report" : report.Name };
            if (printerSettings != null)
                document.PrinterSettings = printerSettings;
            ApplyPageSettings(report.PageSettings, document.DefaultPageSettings);

            var font = new Font(FontFamily.GenericMonospace, 10f);
            // Mono's printers (libgdiplus, PostScript) place text in points whatever the page unit,
            // in a font sized as on a 96 dpi screen: there the text goes in points, its font at 72/96.
            var isMono = Type.GetType("Mono.Runtime") != null;
            var printerFont = new Font(font.FontFamily, font.Size * 72f / 96f);
            var page = 0;
            var position = 0;
            var pageCount = 1;
            document.BeginPrint += (s, e) =>
            {
                page = 0;
                position = 0;
            };
            document.PrintPage += (s, e) =>
            {
                var lineHeight = font.GetHeight(e.Graphics);
                var capacity = Math.Max(1, (int)(e.MarginBounds.Height / lineHeight));
                if (page == 0)
                {
                    var perPage = Math.Max(1, capacity - rendered.PageHeader(1, 1).Count - rendered.PageFooter(1, 1).Count);
                    pageCount = Math.Max(1, (rendered.Body.Count + perPage - 1) / perPage);
                }
                page++;
                var header = rendered.PageHeader(page, pageCount);
                var footer = rendered.PageFooter(page, pageCount);
                var room = Math.Max(1, capacity - header.Count - footer.Count);
                var body = rendered.Body.Skip(position).Take(room).ToList();
                position += body.Count;

                void Draw(string text, float top)
                {
                    if (isMono && document.PrintController is StandardPrintController)
                        e.Graphics.DrawString(text, printerFont, Brushes.Black, e.MarginBounds.Left * 0.72f, top * 0.72f);
                    else
                        e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Left, top);
                }

                var y = (float)e.MarginBounds.Top;
                foreach (var line in header.Concat(body))
                {
                    Draw(line.Text, y);
                    y += lineHeight;
                }
                y = e.MarginBounds.Bottom - footer.Count * lineHeight;
                foreach (var line in footer)
                {
                    Draw(line.Text, y);
                    y += lineHeight;
                }
                e.HasMorePages = position < rendered.Body.Count;
            };
            document.Disposed += (s, e) =>
            {
                font.Dispose();
                printerFont.Dispose();
            };
            return document;
        }

        /// <summary>Orientation, paper and margins (in hundredths of an inch) from the report.</summary>
        private static void ApplyPageSettings(PageSettings settings, System.Drawing.Printing.PageSettings target)
        {
            target.Landscape = settings.Landscape;
            var paper = PrinterSettings.InstalledPrinters.Count == 0 ? null
                : target.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == settings.PaperKind);
            target.PaperSize = paper ?? new PaperSize(settings.PaperKind.ToString(),
                (int)Math.Round(settings.PaperSize.Width.Inches * 100), (int)Math.Round(settings.PaperSize.Height.Inches * 100));
            var m = settings.Margins;
            target.Margins = new Margins((int)Math.Round(m.Left.Inches * 100), (int)Math.Round(m.Right.Inches * 100),
                (int)Math.Round(m.Top.Inches * 100), (int)Math.Round(m.Bottom.Inches * 100));
        }
    }
}
