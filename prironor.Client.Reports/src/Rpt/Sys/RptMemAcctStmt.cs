/*
 * Builds a member account statement as one SQL union passed to AccountStatementBase with the
 * ShowFriendsFamily parameter. It uses the same line scheme as the group statement: balance
 * forward at 0, postings at 1 with debit and credit split by the posting type's indicator, and
 * friend or family names at 2 with zero amounts. Rows are sorted per member by line order and
 * date.
 */
using System.ComponentModel.Composition;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Member Account Statement: per member the search selects, the member's postings, with the
	/// friends and family listed when that setting is on (RptSetAcctStmt).
	/// </summary>
	[Export("RptMemAcctStmt", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemAcctStmt : AccountStatementBase
	{
		/// <summary>
		/// record_name uses the default name format, while sort_name is last name then first name,
		/// so members are ordered by surname whatever format is printed; concat_ws skips a missing
		/// first name.
		/// </summary>
		private const string Record = "select members.id as record_id, fn_GetMemberName(members.id, fn_GetDefaultNameFormat()) as record_name, concat_ws(' ', members.lname, members.fname) as sort_name, sys_address.address, " + SystemReport.CityLine + " as city_line, ";
		/// <summary>
		/// abs makes the split independent of sign: a 'D' posting of 40 or -40 is a debit of 40,
		/// and any other indicator gives a credit of 40.
		/// </summary>
		private const string Amounts = "case when posting_type.debit_credit_ind = 'D' then abs(postings.amount) else 0 end";
		private const string Payments = "case when posting_type.debit_credit_ind = 'D' then 0 else abs(postings.amount) end";

		public RptMemAcctStmt() : base("RptMemAcctStmt", Record + @"1 as line_order, postings.date_posted as line_date, posting_type.post_type as line_text,
" + Amounts + " as debit, " + Payments + @" as credit
from members join postings on postings.member_id = members.id join posting_type on posting_type.id = postings.posting_type_id" + SystemReport.MemberAddressJoins + @"
where @ShowBalanceForward <> 'True' or postings.date_posted > @BalanceForwardDate
union all " + Record + @"0, max(postings.date_posted), 'Balance forward', sum(" + Amounts + "), sum(" + Payments + @")
from members join postings on postings.member_id = members.id join posting_type on posting_type.id = postings.posting_type_id" + SystemReport.MemberAddressJoins + @"
where @ShowBalanceForward = 'True' and postings.date_posted <= @BalanceForwardDate
group by members.id, sys_address.id
union all " + Record + @"2, null, concat('Friend/Family: ', concat_ws(' ', persons.fname, persons.lname)), 0, 0
from members join persons on persons.member_id = members.id" + SystemReport.MemberAddressJoins + @"
where @ShowFriendsFamily = 'True'
order by sort_name, record_id, line_order, line_date", "ShowFriendsFamily")
		{
		}
	}
}
