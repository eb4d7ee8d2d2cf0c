/*
 * Builds an activity detail report as one SQL union that LineReportBase receives together with the
 * three parameter names it uses. Every branch emits rows keyed by the activity, plus a line_order,
 * a label and a line_value. The attendee, absent and posting branches are switched on or off by
 * comparing their Show parameters to the text 'True'. The final order by keeps each activity's
 * lines together and in section order.
 */
using System.ComponentModel.Composition;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Activity Detail: per activity the search selects, its type, description and capacity, then
	/// the attendees, the absentees (attendance statuses that are not attending) and the postings
	/// its settings show (RptSetActDetail).
	/// </summary>
	[Export("RptActDetail", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptActDetail : LineReportBase
	{
		/// <summary>
		/// Shared prefix for every union branch. It ends in a comma so each branch's own columns
		/// follow, and every branch must supply line_order, label and line_value in that order.
		/// </summary>
		private const string Record = "select e_activity.id as record_id, e_activity.act_name as record_name, e_activity.act_name as sort_name, ";
		/// <summary>
		/// Joins member name, status and role with ' - '; concat_ws skips nulls, so an attendance
		/// with no role reads as name, then status.
		/// </summary>
		private const string Attendee = "concat_ws(' - ', fn_GetMemberName(act_attendance.attend_member_id, fn_GetDefaultNameFormat()), lst_attendance_status.status, lst_attendance_role.attendance_role_name)";

		/// <summary>
		/// Attendances with no status, or with a status that lacks attendee_ind, count as attendees
		/// through ifnull(..., 'Y'); only an explicit 'N' lists someone as absent. In the activity
		/// line, concat('Type: ', null) yields null and concat_ws drops it, so a missing type or
		/// capacity leaves that line out. Sorting by record_id after sort_name keeps two activities
		/// with the same name apart.
		/// </summary>
		public RptActDetail() : base("RptActDetail", Record + @"0 as line_order, 'Activity' as label,
concat_ws(char(10), concat('Type: ', lst_activity_type.activity_type_name), e_activity.act_description, concat('Capacity: ', e_activity.act_capacity)) as line_value
from e_activity left join lst_activity_type on lst_activity_type.id = e_activity.act_type_id
union all " + Record + @"1, 'Attendee', " + Attendee + @"
from e_activity join act_attendance on act_attendance.attend_act_id = e_activity.id
left join lst_attendance_status on lst_attendance_status.id = act_attendance.attend_status_id
left join lst_attendance_role on lst_attendance_role.id = act_attendance.attend_role_id
where @ShowAttendance = 'True' and ifnull(lst_attendance_status.attendee_ind, 'Y') = 'Y'
union all " + Record + @"2, 'Absent', " + Attendee + @"
from e_activity join act_attendance on act_attendance.attend_act_id = e_activity.id
left join lst_attendance_status on lst_attendance_status.id = act_attendance.attend_status_id
left join lst_attendance_role on lst_attendance_role.id = act_attendance.attend_role_id
where @ShowAbsentees = 'True' and lst_attendance_status.attendee_ind = 'N'
union all " + Record + @"3, 'Posting', concat_ws('  ', date_format(postings.date_posted, '%Y-%m-%d'), posting_type.post_type, format(postings.amount, 2),
fn_GetMemberName(postings.member_id, fn_GetDefaultNameFormat()))
from e_activity join postings on postings.act_id = e_activity.id left join posting_type on posting_type.id = postings.posting_type_id
where @ShowPostings = 'True'
order by sort_name, record_id, line_order, line_value",
			"ShowAbsentees", "ShowAttendance", "ShowPostings")
		{
		}
	}
}
