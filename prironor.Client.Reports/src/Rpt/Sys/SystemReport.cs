using System.Data;
using System.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// What every system report sets up the same way: its statement and parameters, and its text
	/// boxes. Positions and widths are in inches.
	/// </summary>
	internal static class SystemReport
	{
		/// <summary>
		/// Joins of a member's current address (sys_address of the membership workspace) and its city
		/// and state; CityLine is the "city, state zip" line of it.
		/// </summary>
		public const string MemberAddressJoins = @"
left join sys_address on sys_address.record_id = members.id and sys_address.workspace_type_id = 1 and sys_address.current_ind = 'Y'
left join lst_city on lst_city.id = sys_address.city_id
left join lst_state on lst_state.id = sys_address.state_id";

		/// <summary>The same for a group (the groups workspace).</summary>
		public const string GroupAddressJoins = @"
left join sys_address on sys_address.record_id = clubs.id and sys_address.workspace_type_id = 2 and sys_address.current_ind = 'Y'
left join lst_city on lst_city.id = sys_address.city_id
left join lst_state on lst_state.id = sys_address.state_id";

		public const string CityLine = "concat_ws(' ', concat(lst_city.city_name, ','), lst_state.state_abbr, sys_address.zip)";

		/// <summary>
		/// The custom field values of a record (sys_custom_field_data of the workspace, slots 01 to
		/// 10), one "name: value" line each; CustomFieldJoins joins the values and the names.
		/// </summary>
		public static string CustomFieldLines => "concat_ws(char(10)" + string.Concat(Slots.Select(n =>
			$", concat(ifnull(cf{n}.display_name, sys_custom_field_data.cf_column_{n}), ': ', sys_custom_field_data.cf_value_{n})")) + ")";

		public static string CustomFieldJoins(string baseTable, int workspaceTypeId) =>
			$" join sys_custom_field_data on sys_custom_field_data.record_id = {baseTable}.id and sys_custom_field_data.workspace_type_id = {workspaceTypeId}" +
			string.Concat(Slots.Select(n => $" left join lst_custom_field_definition cf{n} on cf{n}.cname = sys_custom_field_data.cf_column_{n}"));

		private static string[] Slots => Enumerable.Range(1, 10).Select(n => n.ToString("00")).ToArray();

		/// <summary>
		/// Names the report and gives its primary data source the statement. Each parameter is a
		/// report parameter (set from the report's settings) passed to the statement as @name, as
		/// text.
		/// </summary>
		public static void SetStatement(Report rpt, string name, string selectCommand, params string[] parameters)
		{
			rpt.Name = name;
			var dataSource = (SqlDataSource)rpt.DataSource;
			dataSource.SelectCommand = selectCommand;
			foreach (var parameter in parameters)
			{
				rpt.ReportParameters.Add(new ReportParameter { Name = parameter });
				dataSource.Parameters.Add(new SqlDataSourceParameter("@" + parameter, DbType.String, "= Parameters." + parameter + ".Value"));
			}
		}

		/// <summary>Parameters the layout shows or is shaped by, which the statement does not use.</summary>
		public static void AddParameters(Report rpt, params string[] parameters)
		{
			foreach (var parameter in parameters)
			{
				rpt.ReportParameters.Add(new ReportParameter { Name = parameter });
			}
		}

		/// <summary>
		/// A parameter the statement compares with dates: passed as a date, not as its text.
		/// </summary>
		public static void SetDateParameter(Report rpt, string parameter)
		{
			foreach (var p in ((SqlDataSource)rpt.DataSource).Parameters)
			{
				if (p.Name == "@" + parameter)
				{
					p.DbType = DbType.Date;
					p.Value = "= CDate(Parameters." + parameter + ".Value)";
				}
			}
		}

		public static TextBox AddText(ReportItemBase section, string value, double left, double top, double width,
			bool isBold = false, HorizontalAlign align = HorizontalAlign.Left)
		{
			var textBox = new TextBox
			{
				Name = "tb" + section.Items.Count + section.Name,
				Value = value,
				Location = new PointU(Unit.Inch(left), Unit.Inch(top)),
				Size = new SizeU(Unit.Inch(width), Unit.Inch(0.2D)),
				CanGrow = true
			};
			textBox.Style.Font.Bold = isBold;
			textBox.Style.TextAlign = align;
			section.Items.Add(textBox);
			return textBox;
		}

		/// <summary>
		/// The lines of a label or card, one under the other from the given left edge; an empty line
		/// leaves the lines below it in place.
		/// </summary>
		public static void AddLabelLines(Report rpt, double left, params string[] values)
		{
			var detail = prironor.Client.Reports.Services.ReportHelper.GetDetailSection(rpt);
			for (var i = 0; i < values.Length; i++)
			{
				AddText(detail, values[i], left, i * 0.2D, rpt.Width.Value - left - 0.1D);
			}
		}

		/// <summary>Shows the item only while the (yes/no) parameter is on.</summary>
		public static T ShownBy<T>(this T item, string parameter) where T : ReportItemBase
		{
			item.Bindings.Add(new Binding("Visible", "= Parameters." + parameter + ".Value"));
			return item;
		}
	}
}
