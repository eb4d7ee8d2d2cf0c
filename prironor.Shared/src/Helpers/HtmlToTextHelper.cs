using System;
using System.Net;
using System.Text.RegularExpressions;

namespace prironor.Shared.Helpers {
    /// <summary>
    /// Turns an HTML message into plain text: scripts, styles and tags are removed, line and
    /// paragraph breaks become new lines and entities are decoded. Text without tags comes back
    /// unchanged apart from the entities.
    /// </summary>
    public class HtmlToTextHelper : IDisposable {
        private static readonly Regex HiddenBlocks = new Regex(@"<(script|style|head)\b[^>]*>.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        private static readonly Regex LineBreaks = new Regex(@"<br\s*/?>|</(p|div|li|tr|h[1-6]|table|ul|ol)\s*>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Tags = new Regex(@"<[^>]*>", RegexOptions.Compiled);
        private static readonly Regex ExtraBlankLines = new Regex(@"(\r?\n[ \t]*){3,}", RegexOptions.Compiled);

        public string Convert(string html) {
            if (string.IsNullOrEmpty(html)) {
                return html;
            }

            string text = HiddenBlocks.Replace(html, string.Empty);

            // Source line breaks are layout only in HTML; the tags decide where lines end.
            if (Tags.IsMatch(text)) {
                text = text.Replace("\r", string.Empty).Replace("\n", " ");
            }

            text = LineBreaks.Replace(text, Environment.NewLine);
            text = Tags.Replace(text, string.Empty);
            text = WebUtility.HtmlDecode(text);
            text = ExtraBlankLines.Replace(text, Environment.NewLine + Environment.NewLine);

            return text.Trim();
        }

        public void Dispose() {
        }
    }
}
