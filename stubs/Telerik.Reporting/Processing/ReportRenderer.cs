// Stand-in for the Telerik Reporting library (not available here). There is no page-layout engine:
// a report is turned into lines of text, section by section and row by row, each text box's value
// placed at its column (12 characters to the inch).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Drawing.Shapes;
using Telerik.Reporting.Expressions;

namespace Telerik.Reporting.Processing
{
    /// <summary>One output line: its text and the values it was made of, left to right.</summary>
    internal sealed class RenderedLine
    {
        public string Text { get; set; }

        public List<string> Cells { get; } = new List<string>();
    }

    /// <summary>
    ///     A report turned into lines; the page header and footer are made per page, as they may show
    ///     PageNumber and PageCount.
    /// </summary>
    internal sealed class RenderedReport
    {
        public string Name { get; set; }

        public List<RenderedLine> Body { get; } = new List<RenderedLine>();

        public Func<int, int, List<RenderedLine>> PageHeader { get; set; } = (p, c) => new List<RenderedLine>();

        public Func<int, int, List<RenderedLine>> PageFooter { get; set; } = (p, c) => new List<RenderedLine>();

        /// <summary>The whole report as one page.</summary>
        public List<RenderedLine> AllLines() => PageHeader(1, 1).Concat(Body).Concat(PageFooter(1, 1)).ToList();
    }

    /// <summary>
    ///     Runs a report's data source and renders its sections.
    /// </summary>
    internal static class ReportRenderer
    {
        public const double CharactersPerInch = 12;
        private const double LinesPerInch = 5;

        public static Report GetReport(ReportSource source)
        {
            if (source is InstanceReportSource instance && instance.ReportDocument is Report report)
                return report;
            throw new ArgumentException("The report source holds no report.", nameof(source));
        }

        public static RenderedReport Render(Report report)
        {
            var context = new EvaluationContext { Report = report };
            var rows = LoadRows(report.DataSource, context);
            context.ScopeRows = rows;
            context.Row = rows.FirstOrDefault();

            var rendered = new RenderedReport { Name = report.Name };
            var sections = report.Items.OfType<SectionBase>().ToList();

            var pageHeader = sections.OfType<PageHeaderSection>().FirstOrDefault();
            var pageFooter = sections.OfType<PageFooterSection>().FirstOrDefault();
            if (pageHeader != null)
                rendered.PageHeader = (page, count) => RenderSection(report, pageHeader, PageContext(context, page, count));
            if (pageFooter != null)
                rendered.PageFooter = (page, count) => RenderSection(report, pageFooter, PageContext(context, page, count));

            foreach (var header in sections.OfType<ReportHeaderSection>())
                rendered.Body.AddRange(RenderSection(report, header, context));

            // Group sections that belong to no group in Groups frame all rows, as one group would.
            var grouped = new HashSet<ReportItemBase>(report.Groups.SelectMany(g => new ReportItemBase[] { g.GroupHeader, g.GroupFooter }).Where(s => s != null));
            var looseHeaders = sections.OfType<GroupHeaderSection>().Where(s => !grouped.Contains(s)).ToList();
            var looseFooters = sections.OfType<GroupFooterSection>().Where(s => !grouped.Contains(s)).ToList();
            foreach (var header in looseHeaders)
                rendered.Body.AddRange(RenderSection(report, header, context));

            var detail = sections.OfType<DetailSection>().FirstOrDefault();
            RenderGroups(report, report.Groups.ToList(), 0, rows, detail, context, rendered.Body);

            foreach (var footer in looseFooters)
                rendered.Body.AddRange(RenderSection(report, footer, context));
            foreach (var footer in sections.OfType<ReportFooterSection>())
                rendered.Body.AddRange(RenderSection(report, footer, context));
            return rendered;
        }

        private static EvaluationContext PageContext(EvaluationContext context, int page, int count)
        {
            var pageContext = context.ForRow(context.Row);
            pageContext.PageNumber = page;
            pageContext.PageCount = count;
            return pageContext;
        }

        private static List<DataRow> LoadRows(object dataSource, EvaluationContext context)
        {
            DataTable table;
            switch (dataSource)
            {
                case SqlDataSource sql:
                    table = sql.Fetch(value => ExpressionEvaluator.EvaluateValue(value, context));
                    break;
                case DataTable dataTable:
                    table = dataTable;
                    break;
                case DataView view:
                    table = view.ToTable();
                    break;
                // Any other kind of data source gives no rows in this stub, so only the sections
                // outside the detail are filled. Telerik also binds other sources, such as object
                // data sources and plain collections.
                default:
                    return new List<DataRow>();
            }
            return table.Rows.Cast<DataRow>().ToList();
        }

        /// <summary>Rows that follow each other with the same grouping values form one group.</summary>
        private static void RenderGroups(Report report, List<Group> groups, int level, List<DataRow> rows, DetailSection detail,
            EvaluationContext context, List<RenderedLine> output)
        {
            if (level == groups.Count)
            {
                if (detail == null)
                    return;
                foreach (var row in rows)
                {
                    var rowContext = context.ForRow(row);
                    rowContext.ScopeRows = rows;
                    output.AddRange(RenderSection(report, detail, rowContext));
                    // Only a dashed line under each detail row stands for the border in this stub.
                    // Telerik draws the border around the section itself.
                    if (detail.Style.BorderStyle.Default != BorderType.None)
                        output.Add(new RenderedLine { Text = new string('-', (int)Math.Round(report.Width.Inches * CharactersPerInch)) }); // the detail's border
                }
                return;
            }

            var group = groups[level];
            foreach (var part in Partition(group, rows, context))
            {
                var groupContext = context.ForRow(part[0]);
                groupContext.ScopeRows = part;
                if (group.GroupHeader != null)
                    output.AddRange(RenderSection(report, group.GroupHeader, groupContext));
                RenderGroups(report, groups, level + 1, part, detail, groupContext, output);
                if (group.GroupFooter != null)
                    output.AddRange(RenderSection(report, group.GroupFooter, groupContext));
            }
        }

        private static IEnumerable<List<DataRow>> Partition(Group group, List<DataRow> rows, EvaluationContext context)
        {
            if (group.Groupings.Count == 0)
            {
                if (rows.Count > 0)
                    yield return rows;
                yield break;
            }
            List<DataRow> current = null;
            string currentKey = null;
            foreach (var row in rows)
            {
                var rowContext = context.ForRow(row);
                var key = string.Join("\u001f", group.Groupings.Select(g => ExpressionEvaluator.EvaluateText(g.Expression, rowContext)));
                if (current == null || key != currentKey)
                {
                    if (current != null)
                        yield return current;
                    current = new List<DataRow>();
                    currentKey = key;
                }
                current.Add(row);
            }
            if (current != null)
                yield return current;
        }

        #region Sections

        private sealed class PlacedText
        {
            public int Line;
            public int Column;
            public int Width;
            public HorizontalAlign Align;
            public string Text;
        }

        /// <summary>The section's visible items as lines; empty space below the last line is dropped.</summary>
        public static List<RenderedLine> RenderSection(Report report, ReportItemBase section, EvaluationContext context)
        {
            var lines = new List<RenderedLine>();
            if (!IsVisible(section, context))
                return lines;

            var placed = new List<PlacedText>();
            Collect(section.Items, 0, 0, context, placed);
            if (placed.All(p => p.Text.Length == 0))
                return lines;

            var byLine = new SortedDictionary<int, List<PlacedText>>();
            foreach (var p in placed)
            {
                var wrapped = Wrap(p.Text, p.Width);
                for (var i = 0; i < wrapped.Count; i++)
                {
                    var line = p.Line + i;
                    if (!byLine.TryGetValue(line, out var list))
                        byLine[line] = list = new List<PlacedText>();
                    list.Add(new PlacedText { Line = line, Column = p.Column, Width = p.Width, Align = p.Align, Text = wrapped[i] });
                }
            }

            var first = byLine.Keys.First(l => byLine[l].Any(i => i.Text.Length > 0));
            var last = byLine.Keys.Last(l => byLine[l].Any(i => i.Text.Length > 0));
            for (var line = first; line <= last; line++)
            {
                var rendered = new RenderedLine();
                var sb = new StringBuilder();
                if (byLine.TryGetValue(line, out var items))
                {
                    foreach (var item in items.OrderBy(i => i.Column))
                    {
                        rendered.Cells.Add(item.Text.Trim());
                        if (item.Text.Length == 0)
                            continue; // an empty value has its cell but takes no room on its line
                        var text = Align(item.Text, item.Width, item.Align);
                        if (sb.Length < item.Column)
                            sb.Append(' ', item.Column - sb.Length);
                        else if (sb.Length > item.Column && sb.Length > 0)
                            sb.Append(' ');
                        sb.Append(text);
                    }
                }
                rendered.Text = sb.ToString().TrimEnd();
                lines.Add(rendered);
            }
            return lines;
        }

        private static void Collect(ItemCollection items, double left, double top, EvaluationContext context, List<PlacedText> placed)
        {
            foreach (var item in items)
            {
                if (!IsVisible(item, context))
                    continue;
                var x = left + item.Location.X.Inches;
                var y = top + item.Location.Y.Inches;
                var column = (int)Math.Round(x * CharactersPerInch);
                var width = Math.Max(1, (int)Math.Round(item.Width.Inches * CharactersPerInch));
                var line = (int)Math.Round(y * LinesPerInch, MidpointRounding.AwayFromZero);
                switch (item)
                {
                    // Only text items and east-west lines produce output here, so other shapes
                    // give nothing, unlike Telerik, which draws them.
                    case TextItemBase text:
                        var value = ExpressionEvaluator.EvaluateText(text.Value, context);
                        // Every tag except br is dropped, so an HtmlTextBox shows plain text with
                        // its formatting lost. Telerik's HtmlTextBox renders the formatting.
                        if (text is HtmlTextBox)
                            value = Regex.Replace(Regex.Replace(value, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", string.Empty);
                        placed.Add(new PlacedText { Line = line, Column = column, Width = width, Align = text.Style.TextAlign, Text = value });
                        break;
                    case Shape shape when shape.ShapeType is LineShape lineShape && lineShape.Direction == LineDirection.EW:
                        placed.Add(new PlacedText { Line = line, Column = column, Width = width, Text = new string('-', width) });
                        break;
                }
                if (item.Items.Count > 0)
                    Collect(item.Items, x, y, context, placed);
            }
        }

        /// <summary>Visible, unless a "Visible" binding evaluates to false (or the text "False") for this row.</summary>
        private static bool IsVisible(ReportItemBase item, EvaluationContext context)
        {
            if (!item.Visible)
                return false;
            foreach (var binding in item.Bindings.Where(b => string.Equals(b.PropertyPath, "Visible", StringComparison.OrdinalIgnoreCase)))
            {
                try
                {
                    var value = ExpressionEvaluator.EvaluateValue(binding.Expression, context);
                    if (value is string text && bool.TryParse(text, out var parsed))
                        value = parsed;
                    if (value is bool b && !b || value == null)
                        return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        private static List<string> Wrap(string text, int width)
        {
            var result = new List<string>();
            foreach (var paragraph in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
            {
                var rest = paragraph;
                while (rest.Length > width)
                {
                    var cut = rest.LastIndexOf(' ', width);
                    if (cut <= 0)
                        cut = width;
                    result.Add(rest.Substring(0, cut).TrimEnd());
                    rest = rest.Substring(cut).TrimStart();
                }
                result.Add(rest);
            }
            return result;
        }

        private static string Align(string text, int width, HorizontalAlign align)
        {
            if (text.Length >= width)
                return text;
            switch (align)
            {
                case HorizontalAlign.Right:
                    return text.PadLeft(width);
                case HorizontalAlign.Center:
                    return text.PadLeft((width + text.Length) / 2).PadRight(width);
                default:
                    return text.PadRight(width);
            }
        }

        #endregion
    }
}
