using System.ComponentModel.Composition;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Member Directory with Photos: per member the search selects, the photo beside the name,
	/// address, phone and e-mail; only members with a photo when its PhotosOnly setting is on
	/// (RptSetDirListPhoto).
	/// </summary>
	[Export("RptMemDirListPhoto", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemDirListPhoto : StandardReportBase
	{
		public RptMemDirListPhoto() : base("RptMemDirListPhoto", @"select members.id, fn_GetMemberName(members.id, fn_GetDefaultNameFormat()) as fullname, sys_address.address, " + SystemReport.CityLine + @" as city_line,
sys_address.hmphone, members.email, mem_photo.file_data as photo
from members" + SystemReport.MemberAddressJoins + @"
left join mem_photo on mem_photo.record_id = members.id
where @PhotosOnly <> 'True' or mem_photo.id is not null
order by members.lname, members.fname, members.id", "PhotosOnly")
		{
			Detail.Height = Unit.Inch(1.2D);
			Detail.Items.Add(new PictureBox
			{
				Name = "photo", Value = "= Fields.photo", MimeType = "", Sizing = ImageSizeMode.ScaleProportional,
				Location = new PointU(Unit.Inch(0D), Unit.Inch(0D)), Size = new SizeU(Unit.Inch(1D), Unit.Inch(1.1D))
			});
			SystemReport.AddText(Detail, "= Fields.fullname", 1.2D, 0D, 4D, true);
			SystemReport.AddText(Detail, "= Fields.address", 1.2D, 0.2D, 4D);
			SystemReport.AddText(Detail, "= Fields.city_line", 1.2D, 0.4D, 4D);
			SystemReport.AddText(Detail, "= Fields.hmphone", 1.2D, 0.6D, 4D);
			SystemReport.AddText(Detail, "= Fields.email", 1.2D, 0.8D, 4D);
		}
	}
}
