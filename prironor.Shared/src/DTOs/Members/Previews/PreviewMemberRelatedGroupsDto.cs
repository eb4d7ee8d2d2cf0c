/*
 * Lists the names of groups related to a member, one row per group from a multi-row procedure
 * keyed on member id. Its one column uses auto width.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members.Previews
{
	[StoredProcedureGetMultiple(name: "sp_MEM_PreviewRelatedGroups", param: "pvMember_ID")]
	public class PreviewMemberRelatedGroupsDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
	{
		#region Properties

		[DisplayName("Name")]
		[GridColumnWidthAuto]
		[DbColumn("group_name", "", nameof(GroupName))]
		public string GroupName { get; set; }

		#endregion Properties

	}
}
