using System.ComponentModel.Composition;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Name and ID List: the ID and name of each member the search selects, sorted by name or by
	/// ID (as text, or as a number) as its SortBy setting says (RptSetNameIdList).
	/// </summary>
	[Export("RptMemNameIdList", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemNameIdList : StandardReportBase
	{
		public RptMemNameIdList() : base("RptMemNameIdList", @"select members.id, members.display_id, fn_GetMemberName(members.id, fn_GetDefaultNameFormat()) as fullname
from members
order by case when @SortBy = 'MemberName' then members.lname end, case when @SortBy = 'MemberName' then members.fname end,
case when @SortBy = 'MemberIdNumeric' then cast(members.display_id as unsigned) end, members.display_id, members.id", "SortBy")
		{
			AddColumn("ID", "= Fields.display_id", 0D, 1.5D);
			AddColumn("Name", "= Fields.fullname", 1.6D, 5D);
		}
	}
}
