/*
 * Produces per-activity attendance figures split by gender from one grouped SQL query, then sets
 * up an activity group and five columns on StandardReportBase. Three of those columns are tied to
 * Show parameters, so they appear only when those settings are on.
 */
using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Activity Statistics by Gender: per activity the search selects, the attendees counted by
	/// gender, with their average age, their guests and their balance as its settings show
	/// (RptSetActStatsByGender).
	/// </summary>
	[Export("RptActStatsByGender", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptActStatsByGender : StandardReportBase
	{
		/// <summary>
		/// Postings are summed per attendance in the subquery before the join, so an attendance
		/// with three postings still counts once in count(*) and its guest_count is not tripled.
		/// Members and genders are left joined, so attendances with no gender are grouped under
		/// '(none)'. Age is whole years per person, averaged and rounded to one decimal, and avg
		/// ignores null birthdates.
		/// </summary>
		public RptActStatsByGender() : base("RptActStatsByGender", @"select e_activity.id, e_activity.act_name, ifnull(lst_gender.gender_name, '(none)') as gender_name,
count(*) as attendees, round(avg(timestampdiff(year, members.birthdate, curdate())), 1) as average_age,
sum(ifnull(act_attendance.guest_count, 0)) as guests, sum(ifnull(attendance_postings.balance, 0)) as balance
from e_activity join act_attendance on act_attendance.attend_act_id = e_activity.id
left join (select attendance_id, sum(amount) as balance from postings group by attendance_id) attendance_postings on attendance_postings.attendance_id = act_attendance.id
left join members on members.id = act_attendance.attend_member_id
left join lst_gender on lst_gender.id = members.gender_id
group by e_activity.id, e_activity.act_name, lst_gender.gender_name
order by e_activity.act_name, e_activity.id, gender_name")
		{
			// Registered before the columns refer to these names through ShownBy.
			SystemReport.AddParameters(this, "ShowAge", "ShowGuests", "ShowBalance");
			// Groups on id rather than name, matching the order by act_name and then id, so each
			// activity's gender rows arrive together.
			AddGroup("grpActivity", "= Fields.id", "= Fields.act_name");
			// Each column's start equals the previous start plus that column's width plus 0.1 (0.2
			// + 2 + 0.1 = 2.3), so resizing one column means shifting the ones after it.
			AddColumn("Gender", "= Fields.gender_name", 0.2D, 2D);
			AddColumn("Attendees", "= Fields.attendees", 2.3D, 1.2D, HorizontalAlign.Right);
			AddColumn("Average Age", "= Fields.average_age", 3.6D, 1.2D, HorizontalAlign.Right).ShownBy("ShowAge");
			AddColumn("Guests", "= Fields.guests", 4.9D, 1.2D, HorizontalAlign.Right).ShownBy("ShowGuests");
			// Shows the summed balance with two decimals and group separators in the current
			// culture, for example 1234.5 as 1,234.50.
			AddColumn("Balance", "= Format(\"{0:N2}\", Fields.balance)", 6.2D, 1.4D, HorizontalAlign.Right).ShownBy("ShowBalance");
		}
	}
}
