// Stand-in for the TX Text Control word-processor library (not available here): reads and writes
// a document as Word 2007 (.docx) through NPOI's XWPF. This is the stand-in's own binary format as
// well, so a saved document is a .docx file. Merge fields are Word MERGEFIELD fields; the field's
// ID and kind travel in the field's custom data (fldData).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;

namespace TXTextControl
{
    internal static class DocxFormat
    {
        /// <summary>True when the bytes are a zip package, as a .docx file is.</summary>
        public static bool IsDocx(byte[] data) => data != null && data.Length > 4 && data[0] == 'P' && data[1] == 'K' && data[2] == 3 && data[3] == 4;

        #region Writing

        public static byte[] Write(DocumentBody body)
        {
            var box = body.Box;
            var text = box.Text;
            var formats = ReadFormats(body);
            var fields = body.Fields.Select(f => new { Field = f, Start = body.FieldStart(f) })
                .Where(f => f.Start >= 0 && f.Field.Text.Length > 0).ToDictionary(f => f.Start, f => f.Field);

            var doc = new XWPFDocument();
            var position = 0;
            // Each line becomes a paragraph that holds only runs. Paragraph alignment, indents and
            // spacing are not written, whereas the library's own .docx export keeps them.
            foreach (var line in text.Split('\n'))
            {
                var paragraph = doc.CreateParagraph();
                var end = position + line.Length;
                var i = position;
                while (i < end)
                {
                    if (fields.TryGetValue(i, out var field))
                    {
                        var fieldEnd = Math.Min(end, i + field.Text.Length);
                        WriteField(paragraph, field, text, formats, i, fieldEnd);
                        i = fieldEnd;
                        continue;
                    }
                    var j = i + 1;
                    while (j < end && formats[j] == formats[i] && !fields.ContainsKey(j))
                        j++;
                    WriteText(paragraph, text.Substring(i, j - i), formats[i]);
                    i = j;
                }
                position = end + 1;
            }

            var section = doc.Document.body.AddNewSectPr();
            section.pgSz = new CT_PageSz { w = Twips(body.PageSize.Width), h = Twips(body.PageSize.Height) };
            section.pgMar = new CT_PageMar { left = Twips(body.PageMargins.Left), right = Twips(body.PageMargins.Right), top = Twips(body.PageMargins.Top), bottom = Twips(body.PageMargins.Bottom) };

            using (var stream = new MemoryStream())
            {
                doc.Write(stream);
                return stream.ToArray();
            }
        }

        /// <summary>Hundredths of an inch in twentieths of a point.</summary>
        private static ulong Twips(int hundredths) => (ulong)Math.Round(hundredths * 14.4);

        private static int Hundredths(ulong twips) => (int)Math.Round(twips / 14.4);

        /// <summary>
        ///     A complex field: begin (with the field's data), the MERGEFIELD instruction, separate,
        ///     the field's text as its result, end.
        /// </summary>
        private static void WriteField(XWPFParagraph paragraph, TextField field, string text, Format[] formats, int start, int end)
        {
            var begin = paragraph.CreateRun().GetCTR().AddNewFldChar();
            begin.fldCharType = ST_FldCharType.begin;
            var data = $"{field.ID}|{(field is ApplicationField ? "Application" : "Text")}|{field.Editable}|{field.Deleteable}";
            begin.fldData = new CT_Text { Value = Convert.ToBase64String(Encoding.UTF8.GetBytes(data)) };
            var name = field.Name ?? string.Empty;
            paragraph.CreateRun().GetCTR().AddNewInstrText().Value = " MERGEFIELD " + (name.Contains(" ") ? "\"" + name + "\"" : name) + " ";
            paragraph.CreateRun().GetCTR().AddNewFldChar().fldCharType = ST_FldCharType.separate;
            for (var i = start; i < end;)
            {
                var j = i + 1;
                while (j < end && formats[j] == formats[i])
                    j++;
                WriteText(paragraph, text.Substring(i, j - i), formats[i]);
                i = j;
            }
            paragraph.CreateRun().GetCTR().AddNewFldChar().fldCharType = ST_FldCharType.end;
        }

        private static void WriteText(XWPFParagraph paragraph, string text, Format format)
        {
            var run = paragraph.CreateRun();
            run.FontFamily = format.Font.Name;
            run.FontSize = format.Font.SizeInPoints;
            if (format.Font.Bold)
                run.IsBold = true;
            if (format.Font.Italic)
                run.IsItalic = true;
            if (format.Font.Strikeout)
                run.IsStrikeThrough = true;
            if (format.Font.Underline)
                run.Underline = UnderlinePatterns.Single;
            if (format.Color.ToArgb() != Color.Black.ToArgb())
                run.SetColor($"{format.Color.R:X2}{format.Color.G:X2}{format.Color.B:X2}");
            var ctr = run.GetCTR();
            var parts = text.Split('\t');
            for (var k = 0; k < parts.Length; k++)
            {
                if (k > 0)
                    ctr.AddNewTab();
                if (parts[k].Length > 0)
                    ctr.AddNewT().Value = parts[k];
            }
        }

        /// <summary>The font and color of each character of the document.</summary>
        private static Format[] ReadFormats(DocumentBody body)
        {
            var box = body.Box;
            var formats = new Format[box.TextLength];
            var cache = new Dictionary<string, Format>();
            var start = box.SelectionStart;
            var length = box.SelectionLength;
            body.RunLoading(() =>
            {
                for (var i = 0; i < formats.Length; i++)
                {
                    box.Select(i, 1);
                    var font = box.SelectionFont ?? box.Font;
                    var color = box.SelectionColor;
                    var key = $"{font.Name}|{font.SizeInPoints}|{font.Style}|{color.ToArgb()}";
                    if (!cache.TryGetValue(key, out var format))
                        cache[key] = format = new Format(font, color);
                    formats[i] = format;
                }
                box.Select(start, length);
            });
            return formats;
        }

        #endregion

        #region Reading

        /// <summary>
        ///     Loads the .docx into the document, or inserts it at the selection: its paragraphs' text
        ///     with the runs' fonts and colors, and its MERGEFIELD fields as application fields.
        /// </summary>
        public static void Read(DocumentBody body, byte[] data, bool insert)
        {
            XWPFDocument doc;
            using (var stream = new MemoryStream(data))
                doc = new XWPFDocument(stream);

            var reader = new Reader(body.Box.Font);
            var first = true;
            // Only doc.Paragraphs is read, so text inside tables is dropped. The library loads
            // tables into the document.
            foreach (var paragraph in doc.Paragraphs)
            {
                if (!first)
                    reader.Add("\n", null);
                first = false;
                foreach (var item in paragraph.GetCTP().Items)
                {
                    if (item is CT_R run)
                        reader.Run(run, paragraph);
                    else if (item is CT_SimpleField simple)
                    {
                        reader.Begin(null);
                        reader.Instruction(simple.instr);
                        reader.Separate();
                        foreach (var r in simple.GetRList())
                            reader.Run(r, paragraph);
                        reader.End();
                    }
                    else if (item is CT_Hyperlink1 link)
                    {
                        foreach (var r in link.GetRList())
                            reader.Run(r, paragraph);
                    }
                }
            }

            var box = body.Box;
            var text = reader.Text.ToString();
            if (!insert)
            {
                body.Fields.Clear();
                box.Clear();
                body.ResetPage();
                var section = doc.Document.body.sectPr;
                if (section?.pgSz != null && section.pgSz.w > 0 && section.pgSz.h > 0)
                    body.PageSize = new Size(Hundredths(section.pgSz.w), Hundredths(section.pgSz.h));
                if (section?.pgMar != null)
                    body.PageMargins = new System.Drawing.Printing.Margins(Hundredths(section.pgMar.left), Hundredths(section.pgMar.right), Hundredths(section.pgMar.top), Hundredths(section.pgMar.bottom));
            }
            var position = box.SelectionStart;
            var fieldIndex = body.Fields.Count(f => body.FieldStart(f) >= 0 && body.FieldStart(f) < position);
            box.SelectedText = text;
            foreach (var segment in reader.Segments)
            {
                box.Select(position + segment.Start, segment.Length);
                box.SelectionFont = segment.Format.Font;
                box.SelectionColor = segment.Format.Color;
            }
            box.Select(position + text.Length, 0);
            body.Fields.InsertRange(fieldIndex, reader.Fields);
        }

        /// <summary>Collects the text, its formatted segments and fields of a .docx.</summary>
        private sealed class Reader
        {
            private readonly Font _defaultFont;
            private readonly Dictionary<string, Format> _cache = new Dictionary<string, Format>();
            private string _instruction;
            private string _fieldData;
            private int _fieldStart = -1;
            private bool _inInstruction;

            public Reader(Font defaultFont)
            {
                _defaultFont = defaultFont;
            }

            public StringBuilder Text { get; } = new StringBuilder();

            public List<(int Start, int Length, Format Format)> Segments { get; } = new List<(int, int, Format)>();

            public List<TextField> Fields { get; } = new List<TextField>();

            public void Add(string text, Format format)
            {
                if (_inInstruction || text.Length == 0)
                    return;
                if (format != null)
                    Segments.Add((Text.Length, text.Length, format));
                Text.Append(text);
            }

            public void Run(CT_R run, XWPFParagraph paragraph)
            {
                var format = ReadFormat(new XWPFRun(run, paragraph));
                for (var i = 0; i < run.Items.Count; i++)
                {
                    var item = run.Items[i];
                    switch (run.ItemsElementName[i])
                    {
                        case RunItemsChoiceType.t:
                            Add(((CT_Text)item).Value ?? string.Empty, format);
                            break;
                        case RunItemsChoiceType.tab:
                            Add("\t", format);
                            break;
                        case RunItemsChoiceType.br:
                        case RunItemsChoiceType.cr:
                            Add("\n", format);
                            break;
                        case RunItemsChoiceType.instrText:
                            Instruction(((CT_Text)item).Value);
                            break;
                        case RunItemsChoiceType.fldChar:
                            var fldChar = (CT_FldChar)item;
                            if (fldChar.fldCharType == ST_FldCharType.begin)
                                Begin(fldChar.fldData?.Value);
                            else if (fldChar.fldCharType == ST_FldCharType.separate)
                                Separate();
                            else
                                End();
                            break;
                    }
                }
            }

            public void Begin(string fieldData)
            {
                _instruction = string.Empty;
                _fieldData = fieldData;
                _inInstruction = true;
            }

            public void Instruction(string text)
            {
                if (_inInstruction)
                    _instruction += text;
            }

            public void Separate()
            {
                _inInstruction = false;
                _fieldStart = Text.Length;
            }

            /// <summary>A MERGEFIELD becomes a field over the text its result left; other fields leave only their text.</summary>
            public void End()
            {
                var start = _fieldStart < 0 ? Text.Length : _fieldStart;
                _inInstruction = false;
                _fieldStart = -1;
                var words = (_instruction ?? string.Empty).Trim();
                if (!words.StartsWith("MERGEFIELD", StringComparison.OrdinalIgnoreCase))
                    return;
                var rest = words.Substring("MERGEFIELD".Length).Trim();
                var name = rest.StartsWith("\"") ? rest.Substring(1).Split('"')[0] : rest.Split(' ')[0];

                string[] data = null;
                try
                {
                    if (!string.IsNullOrEmpty(_fieldData))
                        data = Encoding.UTF8.GetString(Convert.FromBase64String(_fieldData.Trim())).Split('|');
                }
                catch (FormatException)
                {
                }
                TextField field = data != null && data.Length == 4 && data[1] == "Text" ? new TextField() : new ApplicationField();
                if (data != null && data.Length == 4)
                {
                    if (int.TryParse(data[0], out var id))
                        field.ID = id;
                    field.Editable = data[2] != bool.FalseString;
                    field.Deleteable = data[3] != bool.FalseString;
                }
                field.Name = name;
                field.Text = Text.ToString(start, Text.Length - start);
                Fields.Add(field);
            }

            private Format ReadFormat(XWPFRun run)
            {
                var family = string.IsNullOrEmpty(run.FontFamily) ? _defaultFont.Name : run.FontFamily;
                var size = run.FontSize > 0 ? (float)run.FontSize : _defaultFont.SizeInPoints;
                var style = (run.IsBold ? FontStyle.Bold : 0) | (run.IsItalic ? FontStyle.Italic : 0)
                    | (run.Underline != UnderlinePatterns.None ? FontStyle.Underline : 0) | (run.IsStrikeThrough ? FontStyle.Strikeout : 0);
                var hex = run.GetColor();
                var color = !string.IsNullOrEmpty(hex) && hex.Length == 6 && int.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out var rgb)
                    ? Color.FromArgb(255, Color.FromArgb(rgb)) : Color.Black;
                var key = $"{family}|{size}|{style}|{color.ToArgb()}";
                if (!_cache.TryGetValue(key, out var format))
                    _cache[key] = format = new Format(new Font(family, size, style), color);
                return format;
            }
        }

        #endregion

        /// <summary>The font and color of a run of text.</summary>
        private sealed class Format
        {
            public Format(Font font, Color color)
            {
                Font = font;
                Color = color;
            }

            public Font Font { get; }

            public Color Color { get; }
        }
    }
}
