using System.ComponentModel.Composition;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Group Summary: per group the search selects, its type, contact and address lines, then the
	/// comments, current members, items, custom fields and dues its settings show (RptGroupSummary).
	/// </summary>
	[Export("RptGrpSummary", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptGrpSummary : LineReportBase
	{
		/// <summary>
		/// Prefix shared by every branch, so all rows carry the same record columns ahead of
		/// line_order, label and line_value.
		/// </summary>
		private const string Record = "select clubs.id as record_id, clubs.clubname as record_name, clubs.clubname as sort_name, ";

		/// <summary>
		/// nullif turns an empty contact, phone or e-mail into null, which makes its concat null,
		/// so concat_ws drops the whole labelled line instead of printing the label alone. Comments
		/// appear only when non-empty, and members only with a null or future end date. Sorting
		/// stops at line_order, so the query sets no order for lines within one section.
		/// </summary>
		public RptGrpSummary() : base("RptGrpSummary", Record + @"0 as line_order, 'Group' as label,
concat_ws(char(10), concat('Type: ', lst_group_type.club_type_name), concat('Contact: ', nullif(clubs.contactname, '')), sys_address.address, " + SystemReport.CityLine + @",
concat('Phone: ', nullif(sys_address.hmphone, '')), concat('E-mail: ', nullif(clubs.club_email, ''))) as line_value
from clubs" + SystemReport.GroupAddressJoins + @"
left join lst_group_type on lst_group_type.id = clubs.group_type_id
union all " + Record + @"1, 'Comments', clubs.comments
from clubs
where @ShowComments = 'True' and clubs.comments <> ''
union all " + Record + @"2, 'Member', fn_GetMemberName(members.id, fn_GetDefaultNameFormat())
from clubs join mem_club_rel on mem_club_rel.club_id = clubs.id join members on members.id = mem_club_rel.member_id
where @ShowMembers = 'True' and (mem_club_rel.cr_end_date is null or mem_club_rel.cr_end_date >= curdate())
union all " + Record + @"3, 'Item', concat_ws(': ', lst_item_category.category_name, lst_item.item_name)
from clubs join grp_item_usage on grp_item_usage.assigned_group_id = clubs.id
left join lst_item on lst_item.id = grp_item_usage.assigned_item_id
left join lst_item_category on lst_item_category.id = lst_item.item_category_id
where @ShowCategoryItem = 'True'
union all " + Record + @"4, 'Custom Fields', " + SystemReport.CustomFieldLines + @"
from clubs" + SystemReport.CustomFieldJoins("clubs", 2) + @"
where @ShowCustom = 'True'
union all " + Record + @"5, 'Dues', concat_ws('  ', date_format(postings.date_posted, '%Y-%m-%d'), posting_type.post_type, format(postings.amount, 2))
from clubs join postings on postings.group_id = clubs.id join posting_type on posting_type.id = postings.posting_type_id
where @ShowDues = 'True'
order by sort_name, record_id, line_order",
			"ShowComments", "ShowMembers", "ShowCategoryItem", "ShowCustom", "ShowDues")
		{
		}
	}
}
