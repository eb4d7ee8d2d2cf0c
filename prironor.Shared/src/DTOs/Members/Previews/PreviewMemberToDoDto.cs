/*
 * Rows of a member's to-do items, each with a due date and text, loaded by a multi-row procedure
 * keyed on member id.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members.Previews
{
	[StoredProcedureGetMultiple(name: "sp_MEM_PreviewToDo", param: "pvMember_ID")]
	public class PreviewMemberToDoDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
	{
		#region Properties

		[DisplayName("Due Date")]
		[GridColumnDisplayType(ColumnDisplayTypeEnum.EditDate)]
		[DbColumn("due_date", null, nameof(DueDate))]
		public DateTime DueDate { get; set; }

		[DisplayName("Description")]
		[GridColumnWidthAuto]
		[GridColumnWrap(bWrap: true)]
		[DbColumn("description", "", nameof(ToDoText))]
		public string ToDoText { get; set; }

		#endregion Properties

	}
}
