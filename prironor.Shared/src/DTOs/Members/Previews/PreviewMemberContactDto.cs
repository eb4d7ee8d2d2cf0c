/*
 * Loads a member's phone numbers, email and website as one row from a single-row procedure that
 * takes the member id. Every column declares an empty-string default where most sibling classes
 * use null, and no property has a display caption.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members.Previews
{
	[StoredProcedureGetSingle(name: "sp_MEM_PreviewContact", param: "pvMember_ID")]
	public class PreviewMemberContactDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
	{
		#region Properties

		[DbColumn("hmphone", "", nameof(HmPhone))]
		public string HmPhone { get; set; }

		[DbColumn("wkphone", "", nameof(WkPhone))]
public string WkPhone { get; set; }

		[DbColumn("othphone", "", nameof(OthPhone))]
public string OthPhone { get; set; }

		[DbColumn("email", "", nameof(Email))]
public string Email { get; set; }

		[DbColumn("website", "", nameof(Website))]
public string Website { get; set; }

		#endregion Properties

	}
}
