// Stand-in for the TX Text Control word-processor library (not available here): the document a
// TextControl or ServerTextControl holds, kept in a RichTextBox, with its fields and the
// conversions between the stand-in's own format (Word 2007 .docx, see DocxFormat), RTF, HTML and
// plain text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    ///     A document: the formatted text in a RichTextBox plus the fields inserted into it.
    ///     A field is found in the text by its Text, in field order.
    /// </summary>
    internal sealed class DocumentBody
    {
        public DocumentBody(RichTextBox box)
        {
            Box = box;
            ResetPage();
        }

        public RichTextBox Box { get; }

        public List<TextField> Fields { get; } = new List<TextField>();

        /// <summary>Page size in hundredths of an inch (Letter unless the document says otherwise).</summary>
        public System.Drawing.Size PageSize { get; set; }

        /// <summary>Page margins in hundredths of an inch.</summary>
        public System.Drawing.Printing.Margins PageMargins { get; set; }

        /// <summary>True while content is loaded by code, so no user change is reported.</summary>
        public bool Loading { get; private set; }

        #region Finding

        public int Find(string text, int start, FindOptions options)
        {
            var content = Box.Text;
            if (string.IsNullOrEmpty(text) || start < 0 || start > content.Length)
                return -1;
            var comparison = (options & FindOptions.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return content.IndexOf(text, start, comparison);
        }

        /// <summary>Start of the given field's text in the document, or -1.</summary>
        public int FieldStart(TextField field)
        {
            var content = Box.Text;
            var position = 0;
            foreach (var f in Fields)
            {
                if (string.IsNullOrEmpty(f.Text))
                    continue;
                var at = content.IndexOf(f.Text, position, StringComparison.Ordinal);
                if (at < 0)
                    at = content.IndexOf(f.Text, StringComparison.Ordinal);
                if (ReferenceEquals(f, field))
                    return at;
                if (at >= 0)
                    position = at + f.Text.Length;
            }
            return -1;
        }

        /// <summary>The field whose text spans the given position, or null.</summary>
        public TextField FieldAt(int position)
        {
            foreach (var f in Fields)
            {
                var start = FieldStart(f);
                if (start >= 0 && position > start && position < start + f.Text.Length)
                    return f;
            }
            return null;
        }

        #endregion

        #region Loading

        public void Clear()
        {
            RunLoading(() =>
            {
                Fields.Clear();
                Box.Clear();
                ResetPage();
            });
        }

        /// <summary>Letter with 1" margins, as a new document has.</summary>
        public void ResetPage()
        {
            PageSize = new System.Drawing.Size(850, 1100);
            PageMargins = new System.Drawing.Printing.Margins(100, 100, 100, 100);
        }

        public void Load(byte[] data, BinaryStreamType type)
        {
            if (DocxFormat.IsDocx(data))
            {
                RunLoading(() => DocxFormat.Read(this, data, false));
                return;
            }
            var text = Decode(data ?? new byte[0]);
            RunLoading(() => LoadString(text, type == BinaryStreamType.HTMLFormat ? StringStreamType.HTMLFormat : (StringStreamType?)null, false));
        }

        public void Load(string text, StringStreamType type)
        {
            RunLoading(() => LoadString(text ?? string.Empty, type, false));
        }

        public void LoadFile(string path, StreamType type)
        {
            var data = File.ReadAllBytes(path);
            switch (type)
            {
                case StreamType.HTMLFormat:
                    RunLoading(() => LoadString(Decode(data), StringStreamType.HTMLFormat, false));
                    break;
                case StreamType.PlainText:
                    RunLoading(() => LoadString(Decode(data), StringStreamType.PlainText, false));
                    break;
                default:
                    Load(data, BinaryStreamType.InternalUnicodeFormat);
                    break;
            }
        }

        /// <summary>Loads a file by its extension, as the editor's open dialog does.</summary>
        public void LoadFile(string path)
        {
            var extension = Path.GetExtension(path).ToLowerInvariant();
            if (extension == ".docx")
                Load(File.ReadAllBytes(path), BinaryStreamType.MSWord);
            else if (extension == ".htm" || extension == ".html")
                LoadFile(path, StreamType.HTMLFormat);
            else if (extension == ".txt")
                LoadFile(path, StreamType.PlainText);
            else
                LoadFile(path, StreamType.RichTextFormat);
        }

        /// <summary>Inserts content at the selection, replacing the selected text.</summary>
        public void Insert(string text, StringStreamType? type)
        {
            LoadString(text ?? string.Empty, type, true);
        }

        public void Insert(byte[] data, BinaryStreamType type)
        {
            if (DocxFormat.IsDocx(data))
            {
                DocxFormat.Read(this, data, true);
                return;
            }
            LoadString(Decode(data ?? new byte[0]), type == BinaryStreamType.HTMLFormat ? StringStreamType.HTMLFormat : (StringStreamType?)null, true);
        }

        internal void RunLoading(Action action)
        {
            var loading = Loading;
            Loading = true;
            try
            {
                action();
            }
            finally
            {
                Loading = loading;
            }
        }

        /// <summary>
        ///     Loads or inserts the text. A null type means: work out the format from the text itself
        ///     (RTF, HTML or plain text).
        /// </summary>
        private void LoadString(string text, StringStreamType? type, bool insert)
        {
            var trimmed = text.TrimStart();
            string rtf = null;
            string plain = null;

            if (type == StringStreamType.PlainText)
                plain = text;
            else if (trimmed.StartsWith("{\\rtf", StringComparison.Ordinal))
                rtf = trimmed;
            else if (type == StringStreamType.HTMLFormat || type == null && LooksLikeHtml(trimmed))
                plain = HtmlToText(text, !insert);
            else
                plain = text;

            if (!insert)
            {
                Fields.Clear();
                Box.Clear();
                ResetPage();
            }

            if (rtf != null)
            {
                if (insert)
                    Box.SelectedRtf = rtf;
                else
                    Box.Rtf = rtf;
            }
            else if (insert)
                Box.SelectedText = plain;
            else
                Box.Text = plain;
        }

        #endregion

        #region Saving

        public void Save(out byte[] data, BinaryStreamType type)
        {
            switch (type)
            {
                case BinaryStreamType.HTMLFormat:
                    data = Encoding.UTF8.GetBytes(ToHtml());
                    break;
                case BinaryStreamType.RichTextFormat:
                    data = Encoding.UTF8.GetBytes(Box.Rtf);
                    break;
                default:
                    data = DocxFormat.Write(this);
                    break;
            }
        }

        public void Save(out string text, StringStreamType type)
        {
            switch (type)
            {
                case StringStreamType.HTMLFormat:
                    text = ToHtml();
                    break;
                case StringStreamType.RichTextFormat:
                    text = Box.Rtf;
                    break;
                default:
                    text = Box.Text;
                    break;
            }
        }

        /// <summary>The text as an HTML body, one line per paragraph line.</summary>
        private string ToHtml()
        {
            var lines = Box.Text.Replace("\r\n", "\n").Split('\n').Select(WebUtility.HtmlEncode);
            return "<html><body>" + string.Join("<br />", lines) + "</body></html>";
        }

        #endregion

        #region Conversions

        /// <summary>Decodes bytes by their byte-order mark, else as UTF-8.</summary>
        public static string Decode(byte[] data)
        {
            using (var reader = new StreamReader(new MemoryStream(data), Encoding.UTF8, true))
                return reader.ReadToEnd();
        }

        private static bool LooksLikeHtml(string text)
        {
            return Regex.IsMatch(text, @"^<(!DOCTYPE|html|body|p|div|br|span|table|b|i|u|a|font)\b", RegexOptions.IgnoreCase);
        }

        /// <summary>Plain text of an HTML body: block ends and line breaks become new lines.</summary>
        public static string HtmlToText(string html, bool trim)
        {
            var text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"\r?\n", " ");
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</(p|div|li|tr|h[1-6])\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            text = WebUtility.HtmlDecode(text);
            return trim ? text.Trim('\n', ' ') : text;
        }

        #endregion
    }
}
