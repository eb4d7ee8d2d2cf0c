using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// An account statement per record (member or group): the return address, the record's name
	/// and address and the upper text, its postings (charges and payments) or, before the balance
	/// forward date when that setting is on, their sum as one line, then the balance, the lower text
	/// and, when its setting is on, a remittance slip. The statement gives record_id, record_name,
	/// sort_name, address, city_line, line_order, line_date, line_text, debit and credit; line_order
	/// 2 is a line without amounts.
	/// </summary>
	public abstract class AccountStatementBase : StandardReportBase
	{
		protected AccountStatementBase(string name, string selectCommand, string showListParameter)
			: base(name, selectCommand, "ShowBalanceForward", "BalanceForwardDate", showListParameter)
		{
			SystemReport.SetDateParameter(this, "BalanceForwardDate");
			SystemReport.AddParameters(this, "ReturnAddress", "FreeformTop", "FreeformBottom", "ShowRemittance", "RemitReturnAddress", "RemitTagLine");

			var statement = AddGroup("grpRecord", "= Fields.record_id", "= Parameters.ReturnAddress.Value");
			var header = statement.GroupHeader;
			header.Height = Unit.Inch(2D);
			SystemReport.AddText(header, "= Fields.record_name", 0.5D, 0.8D, 4D, true);
			SystemReport.AddText(header, "= Fields.address", 0.5D, 1D, 4D);
			SystemReport.AddText(header, "= Fields.city_line", 0.5D, 1.2D, 4D);
			SystemReport.AddText(header, "= Parameters.FreeformTop.Value", 0D, 1.6D, 7.9D);
			SystemReport.AddText(header, "Date", 0D, 1.8D, 1.1D, true);
			SystemReport.AddText(header, "Description", 1.2D, 1.8D, 3.8D, true);
			SystemReport.AddText(header, "Charges", 5.2D, 1.8D, 1.2D, true, HorizontalAlign.Right);
			SystemReport.AddText(header, "Payments", 6.6D, 1.8D, 1.2D, true, HorizontalAlign.Right);

			SystemReport.AddText(Detail, "= iif(Fields.line_order = 2, \"\", Format(\"{0:d}\", Fields.line_date))", 0D, 0D, 1.1D);
			SystemReport.AddText(Detail, "= Fields.line_text", 1.2D, 0D, 3.8D);
			SystemReport.AddText(Detail, "= iif(Fields.line_order = 2, \"\", Format(\"{0:N2}\", Fields.debit))", 5.2D, 0D, 1.2D, false, HorizontalAlign.Right);
			SystemReport.AddText(Detail, "= iif(Fields.line_order = 2, \"\", Format(\"{0:N2}\", Fields.credit))", 6.6D, 0D, 1.2D, false, HorizontalAlign.Right);

			var footer = statement.GroupFooter;
			footer.Height = Unit.Inch(1.8D);
			const string balance = "Format(\"{0:N2}\", Sum(Fields.debit) - Sum(Fields.credit))";
			SystemReport.AddText(footer, "Balance due", 5.2D, 0D, 1.2D, true, HorizontalAlign.Right);
			SystemReport.AddText(footer, "= " + balance, 6.6D, 0D, 1.2D, true, HorizontalAlign.Right);
			SystemReport.AddText(footer, "= Parameters.FreeformBottom.Value", 0D, 0.2D, 7.9D);
			SystemReport.AddText(footer, "- - - - - - - - - - Please return this part with your payment - - - - - - - - - -", 0D, 0.6D, 7.9D).ShownBy("ShowRemittance");
			SystemReport.AddText(footer, "= Parameters.RemitReturnAddress.Value", 0D, 0.8D, 4D).ShownBy("ShowRemittance");
			SystemReport.AddText(footer, "= Fields.record_name", 4.5D, 0.8D, 3.4D).ShownBy("ShowRemittance");
			SystemReport.AddText(footer, "= \"Amount due: \" + " + balance, 4.5D, 1D, 3.4D).ShownBy("ShowRemittance");
			SystemReport.AddText(footer, "= Parameters.RemitTagLine.Value", 0D, 1.4D, 7.9D).ShownBy("ShowRemittance");
		}
	}
}
