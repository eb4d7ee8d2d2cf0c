// Stand-in for the HTML-like text formatting of Telerik UI for WinForms: a text element's Text that
// starts with <html> is shown as formatted text (<p> and <br> as lines, <b>, <i>, <u>, <span
// style="color:..">, <color=..>, a link as its text). Not a browser: the markup is read into styled
// runs that a label draws with word wrap, and other elements show as plain lines. Plain text is left
// as it is.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// Reads text that starts with &lt;html&gt; into styled runs using a stack of open tags: each
    /// bold, italic, underline, strikeout or colour tag adds to the style of the tag around it, and
    /// a closing tag returns to the style before its opener. Render then wraps those runs word by
    /// word into lines, aligns the lines in the bounds and draws them with TextRenderer.
    /// </summary>
    internal static class HtmlLikeText
    {
        private const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

        /// <summary>A piece of text in one style; a run without text ends a line.</summary>
        internal sealed class Run
        {
            public string Text;
            public FontStyle Style;
            public Color Color;
            public bool IsBreak => Text == null;
        }

        public static bool IsMarkup(string text) =>
            text != null && text.TrimStart().StartsWith("<html>", StringComparison.OrdinalIgnoreCase);

        /// <summary>The text without its markup, its lines joined by new lines; plain text as it is.</summary>
        public static string ToPlain(string text)
        {
            if (!IsMarkup(text)) return text;
            var plain = new StringBuilder();
            foreach (var run in Parse(text, Color.Empty))
            {
                plain.Append(run.IsBreak ? Environment.NewLine : run.Text);
            }
            return plain.ToString().TrimEnd();
        }

        /// <summary>Reads the markup into runs; foreColor is the colour of text that names none.</summary>
        public static List<Run> Parse(string markup, Color foreColor)
        {
            var runs = new List<Run>();
            var open = new List<Tuple<string, FontStyle, Color>> { Tuple.Create(string.Empty, FontStyle.Regular, foreColor) };
            bool lineHasText = false;

            void Break()
            {
                runs.Add(new Run());
                lineHasText = false;
            }

            foreach (Match token in Regex.Matches(markup, @"<[^>]*>|[^<]+"))
            {
                var current = open[open.Count - 1];
                if (!token.Value.StartsWith("<"))
                {
                    var text = Regex.Replace(WebUtility.HtmlDecode(token.Value), @"\s+", " ");
                    if (!lineHasText) text = text.TrimStart();
                    if (text.Length == 0) continue;
                    runs.Add(new Run { Text = text, Style = current.Item2, Color = current.Item3 });
                    lineHasText = true;
                    continue;
                }

                var tag = Regex.Match(token.Value, @"^<\s*(/?)\s*([a-zA-Z]+)\s*(=?)(.*?)/?\s*>$", RegexOptions.Singleline);
                if (!tag.Success) continue;
                bool closing = tag.Groups[1].Value == "/";
                string name = tag.Groups[2].Value.ToLowerInvariant();
                string rest = tag.Groups[4].Value;

                if (name == "br") { Break(); continue; }
                if (name == "p")
                {
                    if (lineHasText) Break();
                    continue;
                }
                if (closing)
                {
                    int index = open.FindLastIndex(t => t.Item1 == name);
                    if (index > 0) open.RemoveRange(index, open.Count - index);
                    continue;
                }

                FontStyle style = current.Item2;
                Color color = current.Item3;
                switch (name)
                {
                    case "b":
                    case "strong": style |= FontStyle.Bold; break;
                    case "i":
                    case "em": style |= FontStyle.Italic; break;
                    case "u": style |= FontStyle.Underline; break;
                    case "s":
                    case "strike": style |= FontStyle.Strikeout; break;
                    case "color": color = ReadColor(rest, color); break;
                    case "span":
                    case "font":
                        var value = Regex.Match(rest, @"color\s*[:=]\s*[""']?\s*([^;""']+)", RegexOptions.IgnoreCase);
                        if (value.Success) color = ReadColor(value.Groups[1].Value, color);
                        break;
                    case "a":
                        break;
                    // Other tags, such as a size or font tag, are skipped, so their text keeps the
                    // label's own font and size; Telerik's formatting changes the text size for a
                    // size tag.
                    default:
                        continue;
                }
                open.Add(Tuple.Create(name, style, color));
            }
            return runs;
        }

        /// <summary>
        /// Lays the runs out in the bounds, word-wrapped when wrap is set, and draws them when graphics
        /// draw; returns the size the text takes.
        /// </summary>
        public static Size Render(Graphics graphics, string markup, Font font, Color foreColor, Rectangle bounds,
            ContentAlignment alignment, bool wrap, bool draw)
        {
            var fonts = new Dictionary<FontStyle, Font>();
            Font FontOf(FontStyle style)
            {
                if (!fonts.TryGetValue(style, out var f)) fonts[style] = f = style == font.Style ? font : new Font(font, style);
                return f;
            }

            // Each line: its pieces (text, font, colour, x, width), its width and height.
            var lines = new List<Tuple<List<Tuple<string, Font, Color, int, int>>, int, int>>();
            var pieces = new List<Tuple<string, Font, Color, int, int>>();
            int x = 0, lineHeight = font.Height, maxWidth = wrap ? bounds.Width : int.MaxValue;

            void EndLine()
            {
                lines.Add(Tuple.Create(pieces, x, lineHeight));
                pieces = new List<Tuple<string, Font, Color, int, int>>();
                x = 0;
                lineHeight = font.Height;
            }

            var runs = Parse(markup, foreColor);
            while (runs.Count > 0 && runs[runs.Count - 1].IsBreak) runs.RemoveAt(runs.Count - 1);
            foreach (var run in runs)
            {
                if (run.IsBreak) { EndLine(); continue; }
                var f = FontOf(run.Style);
                foreach (Match word in Regex.Matches(run.Text, @"\S+\s*|\s+"))
                {
                    string text = word.Value;
                    int width = TextRenderer.MeasureText(graphics, text.TrimEnd(), f, Size.Empty, Flags).Width;
                    if (x > 0 && x + width > maxWidth) EndLine();
                    if (x == 0) text = text.TrimStart();
                    if (text.Length == 0) continue;
                    int advance = text.Length == text.TrimEnd().Length ? width : width + SpaceWidth(graphics, f);
                    pieces.Add(Tuple.Create(text, f, run.Color, x, advance));
                    x += advance;
                    lineHeight = Math.Max(lineHeight, f.Height);
                }
            }
            EndLine();

            int height = 0, widest = 0;
            foreach (var line in lines)
            {
                height += line.Item3;
                widest = Math.Max(widest, line.Item2);
            }

            if (draw)
            {
                int y = bounds.Top;
                if (IsAny(alignment, ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight)) y += (bounds.Height - height) / 2;
                else if (IsAny(alignment, ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight)) y += bounds.Height - height;
                foreach (var line in lines)
                {
                    int left = bounds.Left;
                    if (IsAny(alignment, ContentAlignment.TopCenter, ContentAlignment.MiddleCenter, ContentAlignment.BottomCenter)) left += (bounds.Width - line.Item2) / 2;
                    else if (IsAny(alignment, ContentAlignment.TopRight, ContentAlignment.MiddleRight, ContentAlignment.BottomRight)) left += bounds.Width - line.Item2;
                    foreach (var piece in line.Item1)
                    {
                        var at = new Point(left + piece.Item4, y + line.Item3 - piece.Item2.Height);
                        TextRenderer.DrawText(graphics, piece.Item1, piece.Item2, at, piece.Item3, Flags);
                        if (piece.Item2.Underline)
                        {
                            // The text renderer here leaves the underline out: it is drawn under the text.
                            using (var pen = new Pen(piece.Item3))
                            {
                                int under = at.Y + piece.Item2.Height - 2;
                                graphics.DrawLine(pen, at.X, under, at.X + TextRenderer.MeasureText(graphics, piece.Item1.TrimEnd(), piece.Item2, Size.Empty, Flags).Width, under);
                            }
                        }
                    }
                    y += line.Item3;
                }
            }

            foreach (var f in fonts.Values)
            {
                if (f != font) f.Dispose();
            }
            return new Size(widest, height);
        }

        /// <summary>The width of a space, which a measure of text alone leaves out at its end.</summary>
        private static int SpaceWidth(Graphics graphics, Font font) =>
            TextRenderer.MeasureText(graphics, "x x", font, Size.Empty, Flags).Width - TextRenderer.MeasureText(graphics, "xx", font, Size.Empty, Flags).Width;

        private static bool IsAny(ContentAlignment alignment, params ContentAlignment[] values) => Array.IndexOf(values, alignment) >= 0;

        private static Color ReadColor(string text, Color fallback)
        {
            text = text.Trim().Trim('"', '\'', ';').Trim();
            var rgb = Regex.Match(text, @"^rgb\s*\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*\)$", RegexOptions.IgnoreCase);
            try
            {
                if (rgb.Success) return Color.FromArgb(int.Parse(rgb.Groups[1].Value), int.Parse(rgb.Groups[2].Value), int.Parse(rgb.Groups[3].Value));
                var color = ColorTranslator.FromHtml(text);
                return color.IsEmpty ? fallback : color;
            }
            catch (Exception)
            {
                return fallback;
            }
        }
    }
}
