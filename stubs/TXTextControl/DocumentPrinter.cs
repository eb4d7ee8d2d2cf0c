// Stand-in for the TX Text Control word-processor library (not available here): prints a
// document's text page by page on a PrintDocument. With "Print to file" set, the pages are written
// to the file as PostScript by the stand-in itself (Mono's printing needs an installed printer even
// for a file).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    ///     Prints the text of a document, wrapped to the document's page margins.
    /// </summary>
    internal static class DocumentPrinter
    {
        public static void Print(DocumentBody body, PrintDocument printDocument)
        {
            if (printDocument.PrinterSettings.PrintToFile)
            {
                PrintToFile(body, printDocument);
                return;
            }

            // The document's paper and margins; its lines wrapped as printed to a file, measured as
            // the printer draws them.
            var margins = body.PageMargins;
            printDocument.DefaultPageSettings.Margins = margins;
            printDocument.DefaultPageSettings.PaperSize = new PaperSize("Custom", body.PageSize.Width, body.PageSize.Height);
            var font = DocumentFont(body);
            var lineHeight = font.GetHeight(100);
            var perPage = Math.Max(1, (int)((body.PageSize.Height - margins.Top - margins.Bottom) / lineHeight));
            // Mono's printers place text in points whatever the page unit, in a font sized as on a
            // 96 dpi screen: there the text goes in points, its font at 72/96.
            var scale = Type.GetType("Mono.Runtime") != null && printDocument.PrintController is StandardPrintController ? 0.72f : 1f;
            var printFont = new Font(font.FontFamily, font.SizeInPoints * (scale < 1 ? 72f / 96f : 1f), font.Style);
            List<string> lines = null;
            var first = 0;
            PrintPageEventHandler handler = (sender, e) =>
            {
                lines = lines ?? WrapLines(body.Box.Text, printFont, (body.PageSize.Width - margins.Left - margins.Right) * scale, e.Graphics);
                var y = (float)margins.Top;
                foreach (var line in lines.Skip(first).Take(perPage))
                {
                    e.Graphics.DrawString(line, printFont, Brushes.Black, margins.Left * scale, y * scale);
                    y += lineHeight;
                }
                first += perPage;
                e.HasMorePages = first < lines.Count;
            };
            printDocument.PrintPage += handler;
            try
            {
                printDocument.Print();
            }
            finally
            {
                printDocument.PrintPage -= handler;
                printFont.Dispose();
            }
        }

        #region Print to file

        /// <summary>
        ///     Writes the pages as PostScript to the settings' PrintFileName, after the pages already
        ///     in that file, so that a run of print jobs (one per merged record) ends up in one file.
        ///     With no file name the user is asked for one, which starts a new file and is kept in
        ///     the settings for the jobs that follow.
        /// </summary>
        private static void PrintToFile(DocumentBody body, PrintDocument printDocument)
        {
            var box = body.Box;
            var settings = printDocument.PrinterSettings;
            if (string.IsNullOrEmpty(settings.PrintFileName))
            {
                var fileName = AskFileName();
                if (fileName == null)
                    return;
                File.Delete(fileName);
                settings.PrintFileName = fileName;
            }

            // The document's page size and margins, in hundredths of an inch.
            var page = new Rectangle(Point.Empty, body.PageSize);
            var margins = body.PageMargins;

            var font = DocumentFont(body);
            var lines = WrapLines(box.Text, font, page.Width - margins.Left - margins.Right);
            var lineHeight = font.GetHeight(100);
            var perPage = Math.Max(1, (int)((page.Height - margins.Top - margins.Bottom) / lineHeight));

            var exists = File.Exists(settings.PrintFileName) && new FileInfo(settings.PrintFileName).Length > 0;
            var pageNumber = exists ? File.ReadAllLines(settings.PrintFileName, Encoding.ASCII).Count(l => l.StartsWith("%%Page:")) : 0;
            var ps = new StringBuilder();
            if (!exists)
                ps.Append("%!PS-Adobe-3.0\n%%Creator: TX Text Control stand-in\n%%Pages: (atend)\n%%EndComments\n");

            var fontName = PostScriptFont(font);
            for (var first = 0; first < Math.Max(1, lines.Count); first += perPage)
            {
                pageNumber++;
                ps.Append($"%%Page: {pageNumber} {pageNumber}\n");
                ps.Append($"<< /PageSize [{Pt(page.Width)} {Pt(page.Height)}] >> setpagedevice\n");
                ps.Append($"/{fontName} findfont dup length dict begin {{1 index /FID ne {{def}} {{pop pop}} ifelse}} forall /Encoding ISOLatin1Encoding def currentdict end /TXF exch definefont pop\n");
                ps.Append($"/TXF {Pt(font.SizeInPoints * 100 / 72f)} selectfont\n");
                float y = page.Height - margins.Top;
                foreach (var line in lines.Skip(first).Take(perPage))
                {
                    y -= lineHeight;
                    ps.Append($"{Pt(margins.Left)} {Pt(y + lineHeight * 0.2f)} moveto ({Escape(line)}) show\n");
                }
                ps.Append("showpage\n");
            }

            using (var stream = new FileStream(settings.PrintFileName, FileMode.Append, FileAccess.Write))
            {
                var bytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(ps.ToString());
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>The font the document's text starts in; the pages are printed in it.</summary>
        private static Font DocumentFont(DocumentBody body)
        {
            var box = body.Box;
            if (box.TextLength == 0)
                return box.Font;
            Font font = null;
            var start = box.SelectionStart;
            var length = box.SelectionLength;
            body.RunLoading(() =>
            {
                box.Select(0, 1);
                font = box.SelectionFont;
                box.Select(start, length);
            });
            return font ?? box.Font;
        }

        private static string AskFileName()
        {
            Func<string> ask = () =>
            {
                using (var dialog = new SaveFileDialog { Title = "Print to File", Filter = "PostScript (*.ps)|*.ps|All files (*.*)|*.*", DefaultExt = "ps" })
                    return dialog.ShowDialog(Form.ActiveForm) == DialogResult.OK ? dialog.FileName : null;
            };
            var owner = Application.OpenForms.Cast<Form>().FirstOrDefault();
            return owner != null && owner.InvokeRequired ? (string)owner.Invoke(ask) : ask();
        }

        /// <summary>
        ///     The text's lines, each paragraph word-wrapped to the width: in hundredths of an inch, or
        ///     in the units of the graphics given, measured there.
        /// </summary>
        private static List<string> WrapLines(string text, Font font, float width, Graphics target = null)
        {
            var lines = new List<string>();
            using (var bitmap = new Bitmap(1, 1))
            {
                bitmap.SetResolution(100, 100);
                using (var hundredths = Graphics.FromImage(bitmap))
                {
                    var graphics = target ?? hundredths;
                    foreach (var paragraph in text.Replace("\r\n", "\n").Split('\n'))
                    {
                        var line = string.Empty;
                        foreach (var word in paragraph.Replace('\t', ' ').Split(' '))
                        {
                            var candidate = line.Length == 0 ? word : line + " " + word;
                            if (line.Length > 0 && graphics.MeasureString(candidate, font).Width > width)
                            {
                                lines.Add(line);
                                candidate = word;
                            }
                            line = candidate;
                        }
                        lines.Add(line);
                    }
                }
            }
            return lines;
        }

        /// <summary>The standard PostScript font nearest the text's font.</summary>
        private static string PostScriptFont(Font font)
        {
            var name = font.Name.ToLowerInvariant();
            if (name.Contains("courier") || name.Contains("mono"))
                return "Courier";
            if ((name.Contains("times") || name.Contains("serif")) && !name.Contains("sans"))
                return "Times-Roman";
            return "Helvetica";
        }

        /// <summary>Hundredths of an inch in points.</summary>
        private static string Pt(float hundredths) => (hundredths * 0.72f).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);

        private static string Escape(string text)
        {
            var result = new StringBuilder();
            foreach (var c in text)
            {
                if (c == '(' || c == ')' || c == '\\')
                    result.Append('\\').Append(c);
                else if (c >= 32 && c < 127)
                    result.Append(c);
                else
                    result.Append('\\').Append(Convert.ToString(c < 256 ? c : '?', 8).PadLeft(3, '0'));
            }
            return result.ToString();
        }

        #endregion
    }
}
