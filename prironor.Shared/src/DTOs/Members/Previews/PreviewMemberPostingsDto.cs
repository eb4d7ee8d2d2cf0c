/*
 * Rows of a member's postings, each with a date, amount and type. They come from a multi-row
 * procedure that takes the member id and pvAvail_Id_List.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System;
using System.ComponentModel;
using System.Drawing;

namespace prironor.Shared.DTOs.Members.Previews
{
	[StoredProcedureGetMultiple(name: "sp_MEM_PreviewPostings", param: new[] { "pvMember_ID", "pvAvail_Id_List" })]
	public class PreviewMemberPostingsDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
	{
		#region Properties

		[DisplayName("Date")]
		[GridColumnDisplayType(ColumnDisplayTypeEnum.EditDate)]
		[DbColumn("date_recognized", null, nameof(DateRecognized))]
		public DateTime DateRecognized { get; set; }


		[DisplayName("Amount")]
		[GridColumnDisplayType(ColumnDisplayTypeEnum.EditCurrency)]
		[GridColumnAlignment(ContentAlignment.MiddleRight)]
		[DbColumn("amount", 0.0d, nameof(Amount), DbType = typeof(decimal))]
		public decimal Amount { get; set; }

		[DisplayName("Type")]
		[GridColumnWidthAuto]
		[DbColumn("post_type", null, nameof(PostType))]
		public string PostType { get; set; }

		#endregion Properties

	}
}
