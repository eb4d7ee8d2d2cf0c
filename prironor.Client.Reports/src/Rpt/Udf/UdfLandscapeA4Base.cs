using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// List and roster template on landscape A4 paper: a 284.3 mm body between 6.35 mm margins.
	/// NonShared gives each import its own report instance.
	/// </summary>
	[Export("UdfLandscapeA4Base", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class UdfLandscapeA4Base : UdfListReportBase
	{
		public UdfLandscapeA4Base()
			: base("UdfLandscapeA4Base", UnitType.Mm, System.Drawing.Printing.PaperKind.A4, true, 284.3D, 6.35D)
		{
		}
	}
}
