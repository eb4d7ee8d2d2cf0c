using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// List and roster template on portrait A4 paper: a 197.3 mm body between 6.35 mm margins.
	/// NonShared gives each import its own report instance.
	/// </summary>
	[Export("UdfPortraitA4Base", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class UdfPortraitA4Base : UdfListReportBase
	{
		public UdfPortraitA4Base()
			: base("UdfPortraitA4Base", UnitType.Mm, System.Drawing.Printing.PaperKind.A4, false, 197.3D, 6.35D)
		{
		}
	}
}
