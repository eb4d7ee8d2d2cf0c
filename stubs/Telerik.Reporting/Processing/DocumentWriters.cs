// Stand-in for the Telerik Reporting library (not available here): writes rendered report lines as
// a PDF (plain text pages in a fixed-pitch font, page header and footer on each page) or as an
// Excel workbook (one row per line, one cell per value). Not a layout engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.XSSF.UserModel;

namespace Telerik.Reporting.Processing
{
    internal static class PdfWriter
    {
        private const double FontSize = 9;
        private const double LineHeight = 11;

        public static byte[] Write(Report report, RenderedReport rendered)
        {
            var settings = report.PageSettings;
            double width = settings.PaperSize.Width.Inches * 72, height = settings.PaperSize.Height.Inches * 72;
            if (settings.Landscape && width < height)
            {
                (width, height) = (height, width);
            }
            var m = settings.Margins;
            // Only the paper size, orientation and the left, top and bottom margins shape the page
            // here; the right margin is never read and long lines are not cut at it, whereas
            // Telerik lays items out within all four margins.
            double left = m.Left.Inches * 72, top = m.Top.Inches * 72, bottom = m.Bottom.Inches * 72;
            var capacity = Math.Max(1, (int)((height - top - bottom) / LineHeight));

            // The page count is known first, as headers and footers may show it.
            var perPage = Math.Max(1, capacity - rendered.PageHeader(1, 1).Count - rendered.PageFooter(1, 1).Count);
            var pageCount = Math.Max(1, (rendered.Body.Count + perPage - 1) / perPage);
            var pages = new List<string>();
            for (var page = 1; page <= pageCount; page++)
            {
                var header = rendered.PageHeader(page, pageCount);
                var footer = rendered.PageFooter(page, pageCount);
                var body = rendered.Body.Skip((page - 1) * perPage).Take(perPage);
                var content = new StringBuilder();
                content.Append("BT /F1 ").Append(Num(FontSize)).Append(" Tf ").Append(Num(LineHeight)).Append(" TL ")
                    .Append(Num(left)).Append(' ').Append(Num(height - top - FontSize)).Append(" Td\n");
                foreach (var line in header.Concat(body))
                {
                    content.Append('(').Append(Escape(line.Text)).Append(") Tj T*\n");
                }
                content.Append("ET\nBT /F1 ").Append(Num(FontSize)).Append(" Tf ").Append(Num(LineHeight)).Append(" TL ")
                    .Append(Num(left)).Append(' ').Append(Num(bottom + footer.Count * LineHeight)).Append(" Td\n");
                foreach (var line in footer)
                {
                    content.Append('(').Append(Escape(line.Text)).Append(") Tj T*\n");
                }
                content.Append("ET\n");
                pages.Add(content.ToString());
            }

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content per page.
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + i * 2) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier  >>"
            };
            foreach (var content in pages)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(width) + " " + Num(height) + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(content) + " >>\nstream\n" + content + "endstream");
            }

            using (var stream = new MemoryStream())
            {
                void Put(string text)
                {
                    var bytes = Latin1.GetBytes(text);
                    stream.Write(bytes, 0, bytes.Length);
                }

                Put("%PDF-1.4\n");
                var offsets = new List<long>();
                for (var i = 0; i < objects.Count; i++)
                {
                    offsets.Add(stream.Position);
                    Put((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                var xref = stream.Position;
                Put("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var offset in offsets)
                {
                    Put(offset.ToString("D10") + " 00000 n \n");
                }
                Put("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return stream.ToArray();
            }
        }

        /// <summary>ISO-8859-1: one byte per character, characters above 255 as '?'.</summary>
        private static class Latin1
        {
            public static byte[] GetBytes(string text) => text.Select(c => c > 255 ? (byte)'?' : (byte)c).ToArray();

            public static int GetByteCount(string text) => text.Length;
        }

        private static string Num(double value) => value.ToString("0.##", CultureInfo.InvariantCulture);

        /// <summary>A PDF string literal: backslash and parentheses escaped, characters above 255 as '?'.</summary>
        private static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (var c in text ?? string.Empty)
            {
                if (c == '\\' || c == '(' || c == ')')
                {
                    sb.Append('\\');
                }
                sb.Append(c > 255 ? '?' : c);
            }
            return sb.ToString();
        }
    }

    internal static class ExcelWriter
    {
        public static byte[] Write(Report report, RenderedReport rendered)
        {
            using (var workbook = new XSSFWorkbook())
            using (var stream = new MemoryStream())
            {
                var sheet = workbook.CreateSheet(string.IsNullOrEmpty(report.Name) ? "Report" : report.Name.Length > 31 ? report.Name.Substring(0, 31) : report.Name);
                var rowIndex = 0;
                foreach (var line in rendered.AllLines().Where(l => l.Cells.Count > 0))
                {
                    var row = sheet.CreateRow(rowIndex++);
                    for (var i = 0; i < line.Cells.Count; i++)
                    {
                        row.CreateCell(i).SetCellValue(line.Cells[i]);
                    }
                }
                workbook.Write(stream, true);
                return stream.ToArray();
            }
        }
    }
}
