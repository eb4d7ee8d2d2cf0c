/*
 * Returns one row per report line, and every union branch starts with the same member columns,
 * then line_order, label and line_value. The unnumbered first branch has no parameter test, so
 * every selected member gets a Member line. The other eight branches appear only when their
 * parameter is the string 'True'. Ordering by sort_name, then record_id, then line_order keeps
 * each member's lines together, with Member first.
 */
using System.ComponentModel.Composition;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Member Summary: per member the search selects, the ID, status, address and contact lines,
	/// then the comments, associated members, groups, friends and family, items, dues, donations,
	/// custom fields and status history its settings show (RptMemberSummary).
	/// </summary>
	[Export("RptMemSummary", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemSummary : LineReportBase
	{
		/// <summary>
		/// Shared prefix that every branch appends its own columns to, which is why it ends in a
		/// comma. concat_ws skips null parts, so a null first name leaves just the last name in
		/// sort_name.
		/// </summary>
		private const string Member = "select members.id as record_id, fn_GetMemberName(members.id, fn_GetDefaultNameFormat()) as record_name, concat_ws(' ', members.lname, members.fname) as sort_name, ";

		/// <summary>
		/// The Member line joins its parts with newlines through concat_ws, which drops nulls.
		/// nullif turns an empty phone or e-mail into null, which makes the 'Phone: ' concat null,
		/// so that line vanishes instead of printing a bare label. Groups count only memberships
		/// with no end date or one ending today or later. Dues use avail_id 1 and donations
		/// avail_id 2. A null to_date in the status history prints 'until now'. Sorting by
		/// record_id after sort_name keeps two members with the same name apart.
		/// </summary>
		public RptMemSummary() : base("RptMemSummary", Member + @"0 as line_order, 'Member' as label,
concat_ws(char(10), concat('ID: ', members.display_id), concat('Status: ', lst_status.statusname), sys_address.address, " + SystemReport.CityLine + @",
concat('Phone: ', nullif(sys_address.hmphone, '')), concat('E-mail: ', nullif(members.email, ''))) as line_value
from members" + SystemReport.MemberAddressJoins + @"
left join lst_status on lst_status.id = members.status_id
union all " + Member + @"1, 'Comments', members.comments
from members
where @ShowComments = 'True' and members.comments <> ''
union all " + Member + @"2, 'Associated', concat_ws(' - ', fn_GetMemberName(mem_member_rel.member_id_rel, fn_GetDefaultNameFormat()), lst_association_type.relationship_type_name)
from members join mem_member_rel on mem_member_rel.member_id = members.id
left join lst_association_type on lst_association_type.id = mem_member_rel.rel_type_id
where @ShowAssociated = 'True'
union all " + Member + @"3, 'Group', clubs.clubname
from members join mem_club_rel on mem_club_rel.member_id = members.id join clubs on clubs.id = mem_club_rel.club_id
where @ShowGroups = 'True' and (mem_club_rel.cr_end_date is null or mem_club_rel.cr_end_date >= curdate())
union all " + Member + @"4, 'Friend/Family', concat_ws(' - ', concat_ws(' ', persons.fname, persons.lname), lst_association_type.relationship_type_name)
from members join persons on persons.member_id = members.id
left join lst_association_type on lst_association_type.id = persons.rel_type_id
where @ShowFriendFamily = 'True'
union all " + Member + @"5, 'Item', concat_ws(': ', lst_item_category.category_name, lst_item.item_name)
from members join mem_item_usage on mem_item_usage.assigned_member_id = members.id
left join lst_item on lst_item.id = mem_item_usage.assigned_item_id
left join lst_item_category on lst_item_category.id = lst_item.item_category_id
where @ShowCategoryItem = 'True'
union all " + Member + @"6, 'Dues', concat_ws('  ', date_format(postings.date_posted, '%Y-%m-%d'), posting_type.post_type, format(postings.amount, 2))
from members join postings on postings.member_id = members.id join posting_type on posting_type.id = postings.posting_type_id
where @ShowDues = 'True' and posting_type.avail_id = 1
union all " + Member + @"7, 'Donation', concat_ws('  ', date_format(postings.date_posted, '%Y-%m-%d'), posting_type.post_type, format(postings.amount, 2))
from members join postings on postings.member_id = members.id join posting_type on posting_type.id = postings.posting_type_id
where @ShowDonations = 'True' and posting_type.avail_id = 2
union all " + Member + @"8, 'Custom Fields', " + SystemReport.CustomFieldLines + @"
from members" + SystemReport.CustomFieldJoins("members", 1) + @"
where @ShowCustom = 'True'
union all " + Member + @"9, 'Status History', concat(lst_status.statusname, ' until ', ifnull(date_format(mem_status_history.to_date, '%Y-%m-%d'), 'now'))
from members join mem_status_history on mem_status_history.member_id = members.id
left join lst_status on lst_status.id = mem_status_history.status_id
where @ShowStatusHistory = 'True'
order by sort_name, record_id, line_order",
			"ShowComments", "ShowAssociated", "ShowGroups", "ShowFriendFamily", "ShowCategoryItem", "ShowDues", "ShowDonations", "ShowCustom", "ShowStatusHistory")
		{
		}
	}
}
