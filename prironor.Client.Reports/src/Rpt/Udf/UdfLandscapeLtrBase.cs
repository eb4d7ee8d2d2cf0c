using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// List and roster template on landscape letter paper: a 10.5 in body between 0.25 in margins.
	/// NonShared gives each import its own report instance.
	/// </summary>
	[Export("UdfLandscapeLtrBase", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class UdfLandscapeLtrBase : UdfListReportBase
	{
		public UdfLandscapeLtrBase()
			: base("UdfLandscapeLtrBase", UnitType.Inch, System.Drawing.Printing.PaperKind.Letter, true, 10.5D, 0.25D)
		{
		}
	}
}
