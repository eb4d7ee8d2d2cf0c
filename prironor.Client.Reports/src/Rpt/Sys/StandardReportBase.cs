using System.Linq;
using prironor.Client.Reports.Services;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// A system report on the standard page (logo, organization name, title, page number and print
	/// date). Column headings go in the page header under the title line, fields in the detail
	/// section, one row per record of the statement; groups frame the rows that share a value.
	/// </summary>
	public abstract class StandardReportBase : StandardTemplate
	{
		private const double HeadingTop = 1.35D;

		protected StandardReportBase(string name, string selectCommand, params string[] parameters)
		{
			SystemReport.SetStatement(this, name, selectCommand, parameters);
			Detail = ReportHelper.GetDetailSection(this);
			Detail.Height = Unit.Inch(0.2D);
		}

		protected DetailSection Detail { get; }

		/// <summary>A field of the detail row, with its heading above the rows on every page.</summary>
		protected TextBox AddColumn(string heading, string value, double left, double width, HorizontalAlign align = HorizontalAlign.Left)
		{
			var header = Items.OfType<PageHeaderSection>().First();
			header.Height = Unit.Inch(HeadingTop + 0.2D);
			SystemReport.AddText(header, heading, left, HeadingTop, width, true, align);
			return SystemReport.AddText(Detail, value, left, 0D, width, false, align);
		}

		/// <summary>A group of the rows that share the grouping; its header shows the value given, in bold.</summary>
		protected Group AddGroup(string name, string grouping, string headerValue)
		{
			var group = new Group(true) { Name = name };
			group.Groupings.Add(grouping);
			group.GroupHeader.Name = name + "Header";
			group.GroupHeader.Height = Unit.Inch(0.3D);
			group.GroupFooter.Name = name + "Footer";
			group.GroupFooter.Height = Unit.Inch(0.2D);
			SystemReport.AddText(group.GroupHeader, headerValue, 0D, 0.05D, 7.9D, true);
			Groups.Add(group);
			return group;
		}
	}

	/// <summary>
	/// A report of labelled lines per record: the statement gives record_id, record_name,
	/// sort_name, line_order, label and line_value, each kind of line from its own select, and a
	/// setting that hides a kind of line keeps its select from returning rows.
	/// </summary>
	public abstract class LineReportBase : StandardReportBase
	{
		protected LineReportBase(string name, string selectCommand, params string[] parameters)
			: base(name, selectCommand, parameters)
		{
			AddGroup("grpRecord", "= Fields.record_id", "= Fields.record_name");
			SystemReport.AddText(Detail, "= Fields.label", 0.2D, 0D, 1.5D, true);
			SystemReport.AddText(Detail, "= Fields.line_value", 1.8D, 0D, 6.1D);
		}
	}
}
