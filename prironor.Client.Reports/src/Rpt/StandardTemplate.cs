/*
 * Builds a portrait letter-page Telerik report with a header holding a logo, organization name and
 * title, and a footer holding a tag line, print time and "Page: X of Y". Its text and image come
 * from expressions that call Rpt functions. When Rpt.GetLogoExists() is false, the bindings hide
 * the logo and move orgName and SetTitle to the left edge.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using DataObj = System.Collections.Generic.IDictionary<string, object>;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Exported under the contract name "StandardTemplate"; importers must request exactly this
	/// string.
	/// </summary>
	[Export("StandardTemplate", typeof(Telerik.Reporting.Report))]
	public class StandardTemplate : Telerik.Reporting.Report
	{
		private PageHeaderSection pageHeaderSection1;
		private DetailSection detail;
		private PageFooterSection pageFooterSection1;
		/// <summary>
		/// The query text is read from the resource key "PrimaryDataSource.SelectCommand", and the
		/// connection is given by a settings name.
		/// </summary>
		private SqlDataSource PrimaryDataSource;
		private Shape shape1;
		private TextBox tbPage;
		private Shape shape2;
		private TextBox ReportPrintedOn;
		private PictureBox logo;
		/// <summary>
		/// Only this field is public, so holders of the report can reach it directly.
		/// </summary>
		public TextBox orgName;
		private TextBox SetTitle;
		private TextBox tagLine;
		public StandardTemplate()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Body width 7.9 in plus two 0.25 in side margins gives 8.4 in, which fits inside the 8.5
		/// in letter page.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StandardTemplate));
			StyleRule styleRule1 = new StyleRule();
			this.pageHeaderSection1 = new PageHeaderSection();
			this.shape1 = new Shape();
			this.logo = new PictureBox();
			this.orgName = new TextBox();
			this.SetTitle = new TextBox();
			this.detail = new DetailSection();
			this.pageFooterSection1 = new PageFooterSection();
			this.tbPage = new TextBox();
			this.shape2 = new Shape();
			this.ReportPrintedOn = new TextBox();
			this.tagLine = new TextBox();
			this.PrimaryDataSource = new SqlDataSource();
			((ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeaderSection1
			// 
			this.pageHeaderSection1.Height = Unit.Inch(1.231D);
			this.pageHeaderSection1.Items.AddRange(new ReportItemBase[] {
				this.shape1,
				this.logo,
				this.orgName,
				this.SetTitle});
			this.pageHeaderSection1.Name = "pageHeaderSection1";
			// 
			// shape1
			// 
			this.shape1.Location = new PointU(Unit.Inch(0D), Unit.Inch(1.131D));
			this.shape1.Name = "shape1";
			this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape1.Size = new SizeU(Unit.Inch(7.9D), Unit.Inch(0.1D));
			this.shape1.Style.LineWidth = Unit.Point(2D);
			// 
			// logo
			// 
			this.logo.Bindings.Add(new Binding("Visible", "= Rpt.GetLogoExists()"));
			this.logo.Location = new PointU(Unit.Inch(0D), Unit.Inch(0D));
			this.logo.MimeType = "";
			this.logo.Name = "logo";
			this.logo.Size = new SizeU(Unit.Inch(1D), Unit.Inch(1D));
			this.logo.Sizing = ImageSizeMode.ScaleProportional;
			this.logo.Value = "= Rpt.GetReportLogo()";
			// 
			// orgName
			// 
			this.orgName.Bindings.Add(new Binding("Left", "=iif(Rpt.GetLogoExists(), CStr(ReportItem.Left), \"0px\")"));
			this.orgName.CanGrow = true;
			this.orgName.Location = new PointU(Unit.Inch(1.1D), Unit.Inch(0.1D));
			this.orgName.Name = "orgName";
			this.orgName.Size = new SizeU(Unit.Inch(6.7D), Unit.Inch(0.4D));
			this.orgName.Style.Font.Size = Unit.Point(18D);
			this.orgName.Value = "= Rpt.GetOrganizationName()";
			// 
			// SetTitle
			// 
			this.SetTitle.Bindings.Add(new Binding("Left", "=iif(Rpt.GetLogoExists(), CStr(ReportItem.Left), \"0px\")"));
			this.SetTitle.Location = new PointU(Unit.Inch(1.11D), Unit.Inch(0.7D));
			this.SetTitle.Name = "SetTitle";
			this.SetTitle.Size = new SizeU(Unit.Inch(6.69D), Unit.Inch(0.3D));
			this.SetTitle.Style.Font.Size = Unit.Point(14D);
			this.SetTitle.Value = "Report Title Here";
			// 
			// detail
			// 
			this.detail.CanShrink = true;
			this.detail.Height = Unit.Inch(2D);
			this.detail.Name = "detail";
			// 
			// pageFooterSection1
			// 
			this.pageFooterSection1.Height = Unit.Inch(0.7D);
			this.pageFooterSection1.Items.AddRange(new ReportItemBase[] {
				this.tbPage,
				this.shape2,
				this.ReportPrintedOn,
				this.tagLine});
			this.pageFooterSection1.Name = "pageFooterSection1";
			// 
			// tbPage
			// 
			this.tbPage.Location = new PointU(Unit.Inch(6.5D), Unit.Inch(0.1D));
			this.tbPage.Name = "tbPage";
			this.tbPage.Size = new SizeU(Unit.Inch(1.4D), Unit.Inch(0.2D));
			this.tbPage.Style.TextAlign = HorizontalAlign.Right;
			this.tbPage.Value = "= \"Page: \" + PageNumber + \" of \" + PageCount";
			// 
			// shape2
			// 
			this.shape2.Location = new PointU(Unit.Inch(0D), Unit.Inch(0D));
			this.shape2.Name = "shape2";
			this.shape2.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape2.Size = new SizeU(Unit.Inch(7.9D), Unit.Inch(0.052D));
			// 
			// ReportPrintedOn
			// 
			this.ReportPrintedOn.Location = new PointU(Unit.Inch(0D), Unit.Inch(0.369D));
			this.ReportPrintedOn.Name = "ReportPrintedOn";
			this.ReportPrintedOn.Size = new SizeU(Unit.Inch(6.379D), Unit.Inch(0.2D));
			this.ReportPrintedOn.Style.Font.Size = Unit.Point(8D);
			this.ReportPrintedOn.Value = "=\"Printed: \" + Now()";
			// 
			// tagLine
			// 
			this.tagLine.Location = new PointU(Unit.Inch(0D), Unit.Inch(0.1D));
			this.tagLine.Name = "tagLine";
			this.tagLine.Size = new SizeU(Unit.Inch(6.4D), Unit.Inch(0.2D));
			this.tagLine.Value = "= Rpt.GetReportTagLine()";
			// 
			// PrimaryDataSource
			// 
			this.PrimaryDataSource.ConnectionString = "prironor.Client.Reports.Properties.Settings.ReportDefault";
			this.PrimaryDataSource.Name = "PrimaryDataSource";
			this.PrimaryDataSource.SelectCommand = resources.GetString("PrimaryDataSource.SelectCommand");
			// 
			// StandardTemplate
			// 
			this.DataSource = this.PrimaryDataSource;
			this.Items.AddRange(new ReportItemBase[] {
				this.pageHeaderSection1,
				this.detail,
				this.pageFooterSection1});
			this.Name = "StandardTemplate";
			this.PageSettings.ContinuousPaper = false;
			this.PageSettings.Landscape = false;
			this.PageSettings.Margins = new MarginsU(Unit.Inch(0.25D), Unit.Inch(0.25D), Unit.Inch(0.25D), Unit.Inch(0.25D));
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
			styleRule1.Selectors.AddRange(new ISelector[] {
				new TypeSelector(typeof(TextItemBase)),
				new TypeSelector(typeof(HtmlTextBox))});
			styleRule1.Style.Font.Size = Unit.Point(9D);
			styleRule1.Style.Padding.Left = Unit.Point(2D);
			styleRule1.Style.Padding.Right = Unit.Point(2D);
			styleRule1.Style.VerticalAlign = VerticalAlign.Middle;
			this.StyleSheet.AddRange(new StyleRule[] {
				styleRule1});
			this.Width = Unit.Inch(7.9D);
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
