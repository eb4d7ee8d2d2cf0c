using System.ComponentModel.Composition;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// List and roster template on portrait letter paper: an 8 in body between 0.25 in margins.
	/// NonShared gives each import its own report instance.
	/// </summary>
	[Export("UdfPortraitLtrBase", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class UdfPortraitLtrBase : UdfListReportBase
	{
		public UdfPortraitLtrBase()
			: base("UdfPortraitLtrBase", UnitType.Inch, System.Drawing.Printing.PaperKind.Letter, false, 8D, 0.25D)
		{
		}
	}
}
