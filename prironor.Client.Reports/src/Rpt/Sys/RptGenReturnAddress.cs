using System.ComponentModel.Composition;
using prironor.Client.Reports.Rpt.Udf;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Return Address Labels: a sheet of labels (as many as the format has across and down) with the
	/// organization's name and, when its setting is on, the return address last entered in a
	/// report's settings (RptSetFormat). The statement is protected: no search narrows it.
	/// </summary>
	[Export("RptGenReturnAddress", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptGenReturnAddress : UdfLabelBase
	{
		public RptGenReturnAddress()
		{
			SystemReport.SetStatement(this, "RptGenReturnAddress", @"select /*p*/ seq
from seq_1_to_1000
where seq <= ifnull(@NumAcross, 1) * ifnull(@NumDown, 1)
order by seq", "NumAcross", "NumDown");
			SystemReport.AddParameters(this, "ShowReturnAddress", "ReturnAddress");
			SystemReport.AddLabelLines(this, 0.1D, "= Rpt.GetOrganizationName()");
			SystemReport.AddText(Services.ReportHelper.GetDetailSection(this), "= Parameters.ReturnAddress.Value", 0.1D, 0.2D, Width.Value - 0.2D).ShownBy("ShowReturnAddress");
		}
	}
}
