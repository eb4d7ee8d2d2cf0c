/*
 * Designer-built mailing label template. It has a placeholder "select 1 from dual" source, a 1 in
 * detail and three 2.625 in columns on letter paper. A shared style gives all text and HTML boxes
 * 9 pt type with 2 pt side padding.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// Mailing label template. The label format chosen for the report replaces the page, column
	/// and detail sizes below when the report is built.
	/// NonShared gives each import its own report instance.
	/// </summary>
	[Export("UdfLabelBase", typeof(Telerik.Reporting.Report))]
	
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class UdfLabelBase : Telerik.Reporting.Report, IUdfReport
	{
		private SqlDataSource PrimaryDataSource;
		private DetailSection detail;
		public UdfLabelBase()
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
			this.detail.Height = Unit.Inch(1D);
			this.detail.Name = "detail";
			// 
			// UdfLabelBase
			// 
			this.DataSource = this.PrimaryDataSource;
			this.Items.AddRange(new ReportItemBase[] {
				this.detail});
			this.Name = "UdfLabelBase";
			this.PageSettings.ColumnCount = 3;
			this.PageSettings.ColumnSpacing = Unit.Inch(0D);
			this.PageSettings.ContinuousPaper = false;
			this.PageSettings.Landscape = false;
			this.PageSettings.Margins = new MarginsU(Unit.Inch(0.1875D), Unit.Inch(0.1875D), Unit.Inch(0.5D), Unit.Inch(0.5D));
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
			this.Width = Unit.Inch(2.625D);
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
