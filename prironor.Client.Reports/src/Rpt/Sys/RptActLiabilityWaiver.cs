using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Liability Waiver: a waiver per attendee of the activities the search selects, with the
	/// waiver text of its settings and lines to sign and date (RptSetLiabilityWaiver).
	/// </summary>
	[Export("RptActLiabilityWaiver", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptActLiabilityWaiver : StandardReportBase
	{
		public RptActLiabilityWaiver() : base("RptActLiabilityWaiver", @"select e_activity.id, e_activity.act_name,
fn_GetMemberName(act_attendance.attend_member_id, fn_GetDefaultNameFormat()) as attendee
from e_activity join act_attendance on act_attendance.attend_act_id = e_activity.id
order by e_activity.act_name, e_activity.id, attendee")
		{
			SystemReport.AddParameters(this, "WaiverText");
			Detail.Height = Unit.Inch(2.4D);
			SystemReport.AddText(Detail, "= \"Activity: \" + Fields.act_name", 0D, 0D, 7.9D, true);
			SystemReport.AddText(Detail, "= \"Participant: \" + Fields.attendee", 0D, 0.2D, 7.9D, true);
			SystemReport.AddText(Detail, "= Parameters.WaiverText.Value", 0D, 0.6D, 7.9D);
			SystemReport.AddText(Detail, "Signature: ______________________________    Date: ______________", 0D, 1.8D, 7.9D);
		}
	}
}
