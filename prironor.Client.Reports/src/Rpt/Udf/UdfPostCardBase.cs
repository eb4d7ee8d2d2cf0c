using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// Post card template. A post card report always has a format, which sets the page and card
	/// size; the fields start at the centre of the card, the return address at its top left.
	/// NonShared gives each import its own report instance.
	/// </summary>
	[Export("UdfPostCardBase", typeof(Telerik.Reporting.Report))]
	
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class UdfPostCardBase : Telerik.Reporting.Report, IUdfReport
	{
		private SqlDataSource PrimaryDataSource;
		private DetailSection detail;
		public UdfPostCardBase()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			StyleRule styleRule1 = new StyleRule();
			this.PrimaryDataSource = new SqlDataSource();
			this.detail = new DetailSection();
			((ISupportInitialize)(this)).BeginInit();
			// 
			// PrimaryDataSource
			// 
			this.PrimaryDataSource.ConnectionString = "prironor.Client.Reports.Properties.Settings.ReportDefault";
			this.PrimaryDataSource.Name = "PrimaryDataSource";
			this.PrimaryDataSource.SelectCommand = "select 1\r\nfrom dual\r\n";
			// 
			// detail
			// 
			this.detail.Height = Unit.Inch(4.25D);
			this.detail.Name = "detail";
			// 
			// UdfPostCardBase
			// 
			this.DataSource = this.PrimaryDataSource;
			this.Items.AddRange(new ReportItemBase[] {
				this.detail});
			this.Name = "UdfPostCardBase";
			this.PageSettings.ColumnCount = 1;
			this.PageSettings.ColumnSpacing = Unit.Inch(0D);
			this.PageSettings.ContinuousPaper = false;
			this.PageSettings.Landscape = false;
			this.PageSettings.Margins = new MarginsU(Unit.Inch(0D), Unit.Inch(0D), Unit.Inch(0D), Unit.Inch(0D));
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
			styleRule1.Selectors.AddRange(new ISelector[] {
				new TypeSelector(typeof(TextItemBase)),
				new TypeSelector(typeof(HtmlTextBox))});
			styleRule1.Style.Font.Size = Unit.Point(9D);
			styleRule1.Style.Padding.Left = Unit.Point(2D);
			styleRule1.Style.Padding.Right = Unit.Point(2D);
			this.StyleSheet.AddRange(new StyleRule[] {
				styleRule1});
			this.UnitOfMeasure = UnitType.Inch;
			this.Width = Unit.Inch(5.5D);
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
