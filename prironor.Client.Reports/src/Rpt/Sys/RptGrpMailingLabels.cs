using System.ComponentModel.Composition;
using prironor.Client.Reports.Rpt.Udf;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Group Mailing Labels: the name, contact and current address of each group the search
	/// selects that has one, on the label format and from the start position of its settings
	/// (RptSetFormat).
	/// </summary>
	[Export("RptGrpMailingLabels", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptGrpMailingLabels : UdfLabelBase
	{
		public RptGrpMailingLabels()
		{
			SystemReport.SetStatement(this, "RptGrpMailingLabels", @"select clubs.id, clubs.clubname, concat('Attn: ', nullif(clubs.contactname, '')) as contact, sys_address.address, " + SystemReport.CityLine + @" as city_line
from clubs" + SystemReport.GroupAddressJoins + @"
where sys_address.id is not null
order by clubs.clubname, clubs.id");
			SystemReport.AddLabelLines(this, 0.1D, "= Fields.clubname", "= Fields.contact", "= Fields.address", "= Fields.city_line");
		}
	}
}
