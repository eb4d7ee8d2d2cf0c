/*
 * Builds one statement that unions five optional sections and lays out each row as a label with a
 * right-aligned value under a group header per section. Every branch returns the same four
 * columns: section_order, section_name, label and stat_value. stat_value is text in every branch,
 * so counts and formatted money sums can share one column. A section returns rows only when its
 * parameter compares equal to the string 'True'.
 */
using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Member Statistics: over the members the search selects, the counts by status, by gender and
	/// by age bracket and the totals of dues and donations by posting type, each section shown as its
	/// setting says (RptSetMemStats).
	/// </summary>
	[Export("RptMemStats", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemStats : StandardReportBase
	{
		/// <summary>
		/// The thresholds are tested in rising order and the first match wins. For example, an age
		/// of 29 gives '18 to 29', 65 falls through to '65 and over', and a null birthdate gives
		/// 'Unknown'.
		/// </summary>
		private const string AgeBracket = @"case when members.birthdate is null then 'Unknown'
when timestampdiff(year, members.birthdate, curdate()) < 18 then 'Under 18'
when timestampdiff(year, members.birthdate, curdate()) < 30 then '18 to 29'
when timestampdiff(year, members.birthdate, curdate()) < 50 then '30 to 49'
when timestampdiff(year, members.birthdate, curdate()) < 65 then '50 to 64'
else '65 and over' end";

		/// <summary>
		/// In the age branch, "group by 3" groups by the third select column, which is the bracket
		/// expression. The dues and donation branches differ only in avail_id 1 or 2. The final
		/// order by section_order, then label, sorts across all branches.
		/// </summary>
		public RptMemStats() : base("RptMemStats", @"select 1 as section_order, 'Members by Status' as section_name, ifnull(lst_status.statusname, '(none)') as label, cast(count(*) as char) as stat_value
from members left join lst_status on lst_status.id = members.status_id
where @ShowStatusCount = 'True'
group by lst_status.statusname
union all select 2, 'Members by Gender', ifnull(lst_gender.gender_name, '(none)'), cast(count(*) as char)
from members left join lst_gender on lst_gender.id = members.gender_id
where @ShowGenderCount = 'True'
group by lst_gender.gender_name
union all select 3, 'Members by Age', " + AgeBracket + @", cast(count(*) as char)
from members
where @ShowAgeBrackets = 'True'
group by 3
union all select 4, 'Dues Totals', posting_type.post_type, format(sum(postings.amount), 2)
from members join postings on postings.member_id = members.id join posting_type on posting_type.id = postings.posting_type_id
where @ShowDuesTotals = 'True' and posting_type.avail_id = 1
group by posting_type.post_type
union all select 5, 'Donation Totals', posting_type.post_type, format(sum(postings.amount), 2)
from members join postings on postings.member_id = members.id join posting_type on posting_type.id = postings.posting_type_id
where @ShowDonationTotals = 'True' and posting_type.avail_id = 2
group by posting_type.post_type
order by section_order, label",
			"ShowStatusCount", "ShowGenderCount", "ShowDonationTotals", "ShowDuesTotals", "ShowAgeBrackets")
		{
			// Grouping on section_order keeps the sections in the statement's numeric order rather
			// than in alphabetical order by name.
			AddGroup("grpSection", "= Fields.section_order", "= Fields.section_name");
			SystemReport.AddText(Detail, "= Fields.label", 0.2D, 0D, 3D);
			// The value column starts at 3.3 in. That is just past the 3 in label, which runs from
			// 0.2 in to 3.2 in.
			SystemReport.AddText(Detail, "= Fields.stat_value", 3.3D, 0D, 1.5D, false, HorizontalAlign.Right);
		}
	}
}
