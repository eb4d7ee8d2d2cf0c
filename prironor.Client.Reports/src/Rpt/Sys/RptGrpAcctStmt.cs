/*
 * Builds a group account statement as one SQL union passed to AccountStatementBase with the
 * ShowMembership parameter. Posting rows (line_order 1) carry a debit or a credit. An optional
 * balance forward row (line_order 0) sums everything up to @BalanceForwardDate. Membership rows
 * (line_order 2) add current member names with zero amounts. Each branch joins the group address
 * so the shared Record columns exist in all of them.
 */
using System.ComponentModel.Composition;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Group Account Statement: per group the search selects, the group's postings, with its
	/// current members listed when the membership setting is on (RptSetGrpAcctStmt).
	/// </summary>
	[Export("RptGrpAcctStmt", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptGrpAcctStmt : AccountStatementBase
	{
		/// <summary>
		/// Every branch starts with these columns, including address and city line, which is why
		/// each from clause appends GroupAddressJoins.
		/// </summary>
		private const string Record = "select clubs.id as record_id, clubs.clubname as record_name, clubs.clubname as sort_name, sys_address.address, " + SystemReport.CityLine + " as city_line, ";
		/// <summary>
		/// Debit and credit use abs, so the stored sign does not matter: a 'D' posting of -25 gives
		/// a debit of 25 and a credit of 0, and any other indicator gives a credit of 25.
		/// </summary>
		private const string Amounts = "case when posting_type.debit_credit_ind = 'D' then abs(postings.amount) else 0 end";
		private const string Payments = "case when posting_type.debit_credit_ind = 'D' then 0 else abs(postings.amount) end";

		/// <summary>
		/// With balance forward on, postings after the date are listed and those on or before it
		/// collapse into one row dated at the latest of them. With it off, every posting is listed
		/// and the forward branch returns nothing. A member counts as current when their end date
		/// is null or not before today.
		/// </summary>
		public RptGrpAcctStmt() : base("RptGrpAcctStmt", Record + @"1 as line_order, postings.date_posted as line_date, posting_type.post_type as line_text,
" + Amounts + " as debit, " + Payments + @" as credit
from clubs join postings on postings.group_id = clubs.id join posting_type on posting_type.id = postings.posting_type_id" + SystemReport.GroupAddressJoins + @"
where @ShowBalanceForward <> 'True' or postings.date_posted > @BalanceForwardDate
union all " + Record + @"0, max(postings.date_posted), 'Balance forward', sum(" + Amounts + "), sum(" + Payments + @")
from clubs join postings on postings.group_id = clubs.id join posting_type on posting_type.id = postings.posting_type_id" + SystemReport.GroupAddressJoins + @"
where @ShowBalanceForward = 'True' and postings.date_posted <= @BalanceForwardDate
group by clubs.id, sys_address.id
union all " + Record + @"2, null, concat('Member: ', fn_GetMemberName(members.id, fn_GetDefaultNameFormat())), 0, 0
from clubs join mem_club_rel on mem_club_rel.club_id = clubs.id join members on members.id = mem_club_rel.member_id" + SystemReport.GroupAddressJoins + @"
where @ShowMembership = 'True' and (mem_club_rel.cr_end_date is null or mem_club_rel.cr_end_date >= curdate())
order by sort_name, record_id, line_order, line_date", "ShowMembership")
		{
		}
	}
}
