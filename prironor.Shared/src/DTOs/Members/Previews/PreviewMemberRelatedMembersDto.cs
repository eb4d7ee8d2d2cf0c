/*
 * Rows of a member's related members, each with a name, relationship type and date. They come from
 * a multi-row procedure that takes the member id.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members.Previews
{
	[StoredProcedureGetMultiple(name: "sp_MEM_PreviewRelatedMembers", param: "pvMember_ID")]
	public class PreviewMemberRelatedMembersDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
	{
		#region Properties

		[DisplayName("Name")]
		[GridColumnWidthAuto]
		[DbColumn("member_name", "", nameof(MemberName))]
		public string MemberName { get; set; }

		[DisplayName("Relationship")]
		[GridColumnWidth(80)]
		[DbColumn("relationship_type_name", "", nameof(RelationshipTypeName))]		
		public string RelationshipTypeName { get; set; }

		/// <summary>
		/// Nullable, unlike the non-nullable DateTime dates in the sibling preview classes.
		/// </summary>
		[DisplayName("Date")]
		[GridColumnDisplayType(ColumnDisplayTypeEnum.EditDate)]
		[DbColumn("rel_date", null, nameof(RelationshipDate))]
		public DateTime? RelationshipDate { get; set; }

		#endregion Properties

	}
}
