// Stand-in for the TX Text Control word-processor library (not available here): prints a
// document's text page by page on a PrintDocument.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    ///     Prints the text of a RichTextBox, wrapped to the page's margins.
    /// </summary>
    internal static class DocumentPrinter
    {
        public static void Print(RichTextBox box, PrintDocument printDocument)
        {
            var remaining = box.Text;
            var font = box.Font;
            PrintPageEventHandler handler = (sender, e) =>
            {
                using (var format = new StringFormat(StringFormatFlags.LineLimit))
                {
                    e.Graphics.MeasureString(remaining, font, e.MarginBounds.Size, format, out var characters, out _);
                    e.Graphics.DrawString(remaining, font, Brushes.Black, e.MarginBounds, format);
                    remaining = characters > 0 && characters < remaining.Length ? remaining.Substring(characters) : string.Empty;
                    e.HasMorePages = remaining.Length > 0;
                }
            };
            printDocument.PrintPage += handler;
            try
            {
                printDocument.Print();
            }
            finally
            {
                printDocument.PrintPage -= handler;
            }
        }
    }
}
