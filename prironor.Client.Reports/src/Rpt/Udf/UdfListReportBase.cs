using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// Page layout shared by the list and roster templates of user-defined reports: the logo,
	/// organization name and report title (its SetTitle setting) on every page, the general group whose header takes the column headings
	/// and whose footer takes the totals (both hidden until UserReportFactory adds to them), the
	/// detail section for the fields, and the page number and print date at the foot.
	/// </summary>
	public abstract class UdfListReportBase : Telerik.Reporting.Report, IUdfReport
	{
		private SqlDataSource PrimaryDataSource;
		private PageHeaderSection pageHeaderSection1;
		private PictureBox logo;
		private TextBox orgName;
		private TextBox SetTitle;
		private Shape shape1;
		private Group grpGeneral;
		private DetailSection detail;
		private PageFooterSection pageFooterSection1;
		private Shape shape2;
		private TextBox tbPage;
		private TextBox ReportPrintedOn;

		/// <param name="name">Template name, as exported.</param>
		/// <param name="unitType">Inch for letter paper, Mm for A4.</param>
		/// <param name="paperKind">Letter or A4.</param>
		/// <param name="isLandscape">Page orientation.</param>
		/// <param name="bodyWidth">Page width less both side margins, in unitType.</param>
		/// <param name="margin">All four page margins, in unitType.</param>
		protected UdfListReportBase(string name, UnitType unitType, System.Drawing.Printing.PaperKind paperKind,
			bool isLandscape, double bodyWidth, double margin)
		{
			InitializeComponent(name, unitType, paperKind, isLandscape, bodyWidth, margin);
		}

		/// <summary>
		/// Header and footer items are laid out in inches from the left edge; only the body width
		/// and margins follow the paper.
		/// </summary>
		private void InitializeComponent(string name, UnitType unitType, System.Drawing.Printing.PaperKind paperKind,
			bool isLandscape, double bodyWidth, double margin)
		{
			StyleRule styleRule1 = new StyleRule();
			this.PrimaryDataSource = new SqlDataSource();
			this.pageHeaderSection1 = new PageHeaderSection();
			this.logo = new PictureBox();
			this.orgName = new TextBox();
			this.SetTitle = new TextBox();
			this.shape1 = new Shape();
			this.grpGeneral = new Group(true);
			this.detail = new DetailSection();
			this.pageFooterSection1 = new PageFooterSection();
			this.shape2 = new Shape();
			this.tbPage = new TextBox();
			this.ReportPrintedOn = new TextBox();
			((ISupportInitialize)(this)).BeginInit();
			var width = new Unit(bodyWidth, unitType);
			// 
			// PrimaryDataSource
			// 
			this.PrimaryDataSource.ConnectionString = "prironor.Client.Reports.Properties.Settings.ReportDefault";
			this.PrimaryDataSource.Name = "PrimaryDataSource";
			this.PrimaryDataSource.SelectCommand = "select 1\r\nfrom dual\r\n";
			// 
			// pageHeaderSection1
			// 
			this.pageHeaderSection1.Height = Unit.Inch(0.8D);
			this.pageHeaderSection1.Items.AddRange(new ReportItemBase[] {
				this.logo,
				this.orgName,
				this.SetTitle,
				this.shape1});
			this.pageHeaderSection1.Name = "pageHeaderSection1";
			// 
			// logo
			// 
			this.logo.Bindings.Add(new Binding("Visible", "= Rpt.GetLogoExists()"));
			this.logo.Location = new PointU(Unit.Inch(0D), Unit.Inch(0D));
			this.logo.MimeType = "";
			this.logo.Name = "logo";
			this.logo.Size = new SizeU(Unit.Inch(0.7D), Unit.Inch(0.7D));
			this.logo.Sizing = ImageSizeMode.ScaleProportional;
			this.logo.Value = "= Rpt.GetReportLogo()";
			// 
			// orgName
			// 
			this.orgName.Location = new PointU(Unit.Inch(0.8D), Unit.Inch(0.1D));
			this.orgName.Name = "orgName";
			this.orgName.Size = new SizeU(width - Unit.Inch(0.8D), Unit.Inch(0.4D));
			this.orgName.Style.Font.Size = Unit.Point(16D);
			this.orgName.Value = "= Rpt.GetOrganizationName()";
			// 
			// SetTitle
			// 
			this.SetTitle.Location = new PointU(Unit.Inch(0.8D), Unit.Inch(0.45D));
			this.SetTitle.Name = "SetTitle";
			this.SetTitle.Size = new SizeU(width - Unit.Inch(0.8D), Unit.Inch(0.25D));
			this.SetTitle.Style.Font.Size = Unit.Point(12D);
			// 
			// shape1
			// 
			this.shape1.Location = new PointU(Unit.Inch(0D), Unit.Inch(0.72D));
			this.shape1.Name = "shape1";
			this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape1.Size = new SizeU(width, Unit.Inch(0.05D));
			// 
			// grpGeneral
			// 
			this.grpGeneral.GroupKeepTogether = GroupKeepTogether.None;
			this.grpGeneral.Name = "grpGeneral";
			this.grpGeneral.GroupHeader.Height = Unit.Inch(0.25D);
			this.grpGeneral.GroupHeader.Name = "grpGeneralHeader";
			this.grpGeneral.GroupHeader.PrintOnEveryPage = true;
			this.grpGeneral.GroupHeader.Visible = false;
			this.grpGeneral.GroupFooter.Height = Unit.Inch(0.25D);
			this.grpGeneral.GroupFooter.Name = "grpGeneralFooter";
			this.grpGeneral.GroupFooter.Visible = false;
			// 
			// detail
			// 
			this.detail.CanShrink = true;
			this.detail.Height = Unit.Inch(0.2D);
			this.detail.Name = "detail";
			// 
			// pageFooterSection1
			// 
			this.pageFooterSection1.Height = Unit.Inch(0.4D);
			this.pageFooterSection1.Items.AddRange(new ReportItemBase[] {
				this.shape2,
				this.ReportPrintedOn,
				this.tbPage});
			this.pageFooterSection1.Name = "pageFooterSection1";
			// 
			// shape2
			// 
			this.shape2.Location = new PointU(Unit.Inch(0D), Unit.Inch(0D));
			this.shape2.Name = "shape2";
			this.shape2.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
			this.shape2.Size = new SizeU(width, Unit.Inch(0.05D));
			// 
			// ReportPrintedOn
			// 
			this.ReportPrintedOn.Location = new PointU(Unit.Inch(0D), Unit.Inch(0.1D));
			this.ReportPrintedOn.Name = "ReportPrintedOn";
			this.ReportPrintedOn.Size = new SizeU(Unit.Inch(3D), Unit.Inch(0.2D));
			this.ReportPrintedOn.Style.Font.Size = Unit.Point(8D);
			this.ReportPrintedOn.Value = "=\"Printed: \" + Now()";
			// 
			// tbPage
			// 
			this.tbPage.Location = new PointU(width - Unit.Inch(1.5D), Unit.Inch(0.1D));
			this.tbPage.Name = "tbPage";
			this.tbPage.Size = new SizeU(Unit.Inch(1.5D), Unit.Inch(0.2D));
			this.tbPage.Style.TextAlign = HorizontalAlign.Right;
			this.tbPage.Value = "= \"Page: \" + PageNumber + \" of \" + PageCount";
			// 
			// report
			// 
			this.DataSource = this.PrimaryDataSource;
			this.Groups.Add(this.grpGeneral);
			this.Items.AddRange(new ReportItemBase[] {
				this.pageHeaderSection1,
				this.detail,
				this.pageFooterSection1});
			this.Name = name;
			this.PageSettings.ContinuousPaper = false;
			this.PageSettings.Landscape = isLandscape;
			this.PageSettings.Margins = new MarginsU(new Unit(margin, unitType), new Unit(margin, unitType), new Unit(margin, unitType), new Unit(margin, unitType));
			this.PageSettings.PaperKind = paperKind;
			styleRule1.Selectors.AddRange(new ISelector[] {
				new TypeSelector(typeof(TextItemBase)),
				new TypeSelector(typeof(HtmlTextBox))});
			styleRule1.Style.Font.Size = Unit.Point(9D);
			styleRule1.Style.Padding.Left = Unit.Point(2D);
			styleRule1.Style.Padding.Right = Unit.Point(2D);
			this.StyleSheet.AddRange(new StyleRule[] {
				styleRule1});
			this.UnitOfMeasure = unitType;
			this.Width = width;
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
