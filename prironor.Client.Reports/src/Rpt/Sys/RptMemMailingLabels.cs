using System.ComponentModel.Composition;
using prironor.Client.Reports.Rpt.Udf;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Member Mailing Labels: the name and current address of each member the search selects who
	/// has one, on the label format and from the start position of its settings (RptSetFormat).
	/// </summary>
	[Export("RptMemMailingLabels", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemMailingLabels : UdfLabelBase
	{
		public RptMemMailingLabels()
		{
			SystemReport.SetStatement(this, "RptMemMailingLabels", @"select members.id, fn_GetMemberName(members.id, fn_GetDefaultNameFormat()) as fullname, sys_address.address, " + SystemReport.CityLine + @" as city_line
from members" + SystemReport.MemberAddressJoins + @"
where sys_address.id is not null
order by members.lname, members.fname, members.id");
			SystemReport.AddLabelLines(this, 0.1D, "= Fields.fullname", "= Fields.address", "= Fields.city_line");
		}
	}
}
