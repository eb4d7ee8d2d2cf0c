using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Member List: each member the search selects, with current address, home phone and status,
	/// by last and first name. Its settings are the title only (RptSetDefault).
	/// </summary>
	[Export("RptMemList", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemList : StandardReportBase
	{
		public RptMemList() : base("RptMemList", @"select members.id, fn_GetMemberName(members.id, fn_GetDefaultNameFormat()) as fullname, sys_address.address, " + SystemReport.CityLine + @" as city_line,
sys_address.hmphone, lst_status.statusname
from members" + SystemReport.MemberAddressJoins + @"
left join lst_status on lst_status.id = members.status_id
order by members.lname, members.fname, members.id")
		{
			AddColumn("Name", "= Fields.fullname", 0D, 2.2D);
			AddColumn("Address", "= Fields.address", 2.2D, 2.1D);
			AddColumn("City", "= Fields.city_line", 4.3D, 1.9D);
			AddColumn("Phone", "= Fields.hmphone", 6.2D, 1.0D);
			AddColumn("Status", "= Fields.statusname", 7.2D, 0.7D);
		}
	}
}
