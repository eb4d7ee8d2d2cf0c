using System.ComponentModel.Composition;
using prironor.Client.Reports.Rpt.Udf;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// Member Photo ID Cards: a card per member the search selects, the photo beside the name, ID,
	/// status and expiry date; the cards start at the position of its setting
	/// (RptSetStartPositionOnly).
	/// </summary>
	[Export("RptMemPhotoCard", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemPhotoCard : UdfPhotoCardBase
	{
		internal const string Card = @"select members.id, fn_GetMemberName(members.id, fn_GetDefaultNameFormat()) as fullname, concat('ID: ', members.display_id) as display_id, lst_status.statusname,
concat('Expires: ', date_format(members.expiredate, '%Y-%m-%d')) as expires, mem_photo.file_data as photo
from members left join lst_status on lst_status.id = members.status_id
left join mem_photo on mem_photo.record_id = members.id";

		public RptMemPhotoCard()
		{
			SystemReport.SetStatement(this, "RptMemPhotoCard", Card + @"
order by members.lname, members.fname, members.id");
			SystemReport.AddLabelLines(this, 1.5D, "= Rpt.GetOrganizationName()", "= Fields.fullname", "= Fields.display_id", "= Fields.statusname", "= Fields.expires");
		}
	}

	/// <summary>
	/// Member Photo ID Cards, all: the card of each member the search selects and of each of their
	/// friends and family, under the member's ID and status (RptSetStartPositionOnly).
	/// </summary>
	[Export("RptMemPhotoCardAll", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemPhotoCardAll : UdfPhotoCardBase
	{
		public RptMemPhotoCardAll()
		{
			SystemReport.SetStatement(this, "RptMemPhotoCardAll", RptMemPhotoCard.Card + @"
union all select members.id, concat_ws(' ', persons.fname, persons.lname), concat('ID: ', members.display_id), lst_status.statusname,
concat('Expires: ', date_format(members.expiredate, '%Y-%m-%d')), null
from members join persons on persons.member_id = members.id left join lst_status on lst_status.id = members.status_id
order by id, fullname");
			SystemReport.AddLabelLines(this, 1.5D, "= Rpt.GetOrganizationName()", "= Fields.fullname", "= Fields.display_id", "= Fields.statusname", "= Fields.expires");
		}
	}

	/// <summary>
	/// Membership Cards: a business-card sized card per member the search selects with the
	/// organization, name, ID, status and membership dates (RptSetStartPositionOnly).
	/// </summary>
	[Export("RptMemMembershipCard", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptMemMembershipCard : UdfBusinessCardBase
	{
		public RptMemMembershipCard()
		{
			SystemReport.SetStatement(this, "RptMemMembershipCard", @"select members.id, fn_GetMemberName(members.id, fn_GetDefaultNameFormat()) as fullname, concat('Member ID: ', members.display_id) as display_id, lst_status.statusname,
concat_ws(' ', concat('Joined: ', date_format(members.joindate, '%Y-%m-%d')), concat('Expires: ', date_format(members.expiredate, '%Y-%m-%d'))) as dates
from members left join lst_status on lst_status.id = members.status_id
order by members.lname, members.fname, members.id");
			SystemReport.AddLabelLines(this, 0.1D, "= Rpt.GetOrganizationName()", "= Fields.fullname", "= Fields.display_id", "= Fields.statusname", "= Fields.dates");
		}
	}
}
