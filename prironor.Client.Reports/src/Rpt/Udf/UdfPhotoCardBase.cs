/*
 * Designer-built photo card template. It reads the photo column into a picture box scaled to keep
 * its aspect ratio. It has a placeholder "select 1 from dual" source, a 2 in detail and 9 pt text
 * styling.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// Photo card template: the member's photo (the photo column of the report's statement) on the
	/// left, the fields from 1.5 in across. Two 3.5 in columns between 0.75 in side margins fill the
	/// 8.5 in letter width.
	/// NonShared gives each import its own report instance.
	/// </summary>
	[Export("UdfPhotoCardBase", typeof(Telerik.Reporting.Report))]
	
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class UdfPhotoCardBase : Telerik.Reporting.Report, IUdfReport
	{
		private SqlDataSource PrimaryDataSource;
		private DetailSection detail;
		private PictureBox photo;
		public UdfPhotoCardBase()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			StyleRule styleRule1 = new StyleRule();
			this.PrimaryDataSource = new SqlDataSource();
			this.detail = new DetailSection();
			this.photo = new PictureBox();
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
			this.detail.Height = Unit.Inch(2D);
			this.detail.Name = "detail";
			this.detail.Items.AddRange(new ReportItemBase[] {
				this.photo});
			// 
			// photo
			// 
			this.photo.Location = new PointU(Unit.Inch(0.1D), Unit.Inch(0.25D));
			this.photo.MimeType = "";
			this.photo.Name = "photo";
			this.photo.Size = new SizeU(Unit.Inch(1.3D), Unit.Inch(1.5D));
			this.photo.Sizing = ImageSizeMode.ScaleProportional;
			this.photo.Value = "= Fields.photo";
			// 
			// UdfPhotoCardBase
			// 
			this.DataSource = this.PrimaryDataSource;
			this.Items.AddRange(new ReportItemBase[] {
				this.detail});
			this.Name = "UdfPhotoCardBase";
			this.PageSettings.ColumnCount = 2;
			this.PageSettings.ColumnSpacing = Unit.Inch(0D);
			this.PageSettings.ContinuousPaper = false;
			this.PageSettings.Landscape = false;
			this.PageSettings.Margins = new MarginsU(Unit.Inch(0.75D), Unit.Inch(0.75D), Unit.Inch(0.5D), Unit.Inch(0.5D));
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
			this.Width = Unit.Inch(3.5D);
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
