/*
 * Prints one receipt block per posting. All of the statement's joins are left joins, so a posting
 * with no type, method, member or group still yields a row. payer is the member name, or the
 * group's name when the member name is null. Each text item is placed by inch offsets within a 1.6
 * in detail.
 */
using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Receipts: a receipt per posting the search selects, under the return address of its
	/// settings, with the tag line when that setting is on (RptSetReceipt).
	/// </summary>
	[Export("RptPostReceipt", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptPostReceipt : StandardReportBase
	{
		/// <summary>
		/// Ordering by date, then by id, gives postings on the same day a fixed order.
		/// </summary>
		public RptPostReceipt() : base("RptPostReceipt", @"select postings.id, postings.receipt_nbr, postings.date_posted, postings.amount, posting_type.post_type,
lst_payment_method_type.method_name, postings.check_number, ifnull(fn_GetMemberName(members.id, fn_GetDefaultNameFormat()), clubs.clubname) as payer
from postings left join posting_type on posting_type.id = postings.posting_type_id
left join lst_payment_method_type on lst_payment_method_type.id = postings.method_id
left join members on members.id = postings.member_id
left join clubs on clubs.id = postings.group_id
order by postings.date_posted, postings.id")
		{
			// The statement passes no parameter names to the base. The two values the layout uses
			// are added here instead.
			SystemReport.AddParameters(this, "ShowTagLine", "ReturnAddress");
			// The tallest item, the tag line, starts at 1.2 in. The extra height leaves a gap
			// between receipts.
			Detail.Height = Unit.Inch(1.6D);
			SystemReport.AddText(Detail, "= Parameters.ReturnAddress.Value", 0D, 0D, 4D);
			// The receipt number and date sit right-aligned in a 2.9 in column from 5 in, ending
			// at 7.9 in, the same right edge as the full-width lines.
			SystemReport.AddText(Detail, "= \"Receipt No. \" + CStr(Fields.receipt_nbr)", 5D, 0D, 2.9D, true, HorizontalAlign.Right);
			SystemReport.AddText(Detail, "= \"Date: \" + Format(\"{0:d}\", Fields.date_posted)", 5D, 0.2D, 2.9D, false, HorizontalAlign.Right);
			SystemReport.AddText(Detail, "= \"Received from: \" + Fields.payer", 0D, 0.6D, 7.9D, true);
			SystemReport.AddText(Detail, "= \"Amount: \" + Format(\"{0:N2}\", Fields.amount)", 0D, 0.8D, 3D);
			SystemReport.AddText(Detail, "= \"For: \" + Fields.post_type", 3D, 0.8D, 2.5D);
			SystemReport.AddText(Detail, "= Fields.method_name + \" \" + Fields.check_number", 5.5D, 0.8D, 2.4D);
			// The tag line is the only item tied to the ShowTagLine setting.
			SystemReport.AddText(Detail, "= Rpt.GetReportTagLine()", 0D, 1.2D, 7.9D).ShownBy("ShowTagLine");
		}
	}
}
