/*
 * One row of a member's assigned-items preview grid, loaded as multiple rows by a stored procedure
 * that takes the member id. Each property maps one column to a grid caption. All of them are plain
 * auto-properties that do not call SetValue.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members.Previews
{

	[StoredProcedureGetMultiple(name: "sp_MEM_PreviewItems", param: "pvMember_ID")]
	public class PreviewMemberAssignedItemsDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
	{
		#region Properties
		#region AssignedDate

		/// <summary>
		/// Non-nullable, and shown with the EditDate display type.
		/// </summary>
		[DisplayName("Date")]
		[GridColumnDisplayType(ColumnDisplayTypeEnum.EditDate)]
		[DbColumn("assigned_date", null, nameof(AssignedDate))]
		public DateTime AssignedDate { get; set; }

		#endregion AssignedDate

		#region ItemName

		[DisplayName("Item")]
		[GridColumnWidth(150)]
		[DbColumn("item_name", null, nameof(ItemName))]
		public string ItemName { get; set; }

		#endregion ItemName

		#region AssignedComment

		/// <summary>
		/// ItemName has a fixed width of 150, while the comment column uses auto width.
		/// </summary>
		[DisplayName("Comment")]
		[GridColumnWidthAuto]
		[DbColumn("assigned_comment", null, nameof(AssignedComment))]
		public string AssignedComment { get; set; }

#endregion AssignedComment

	#endregion Properties

	}
}
