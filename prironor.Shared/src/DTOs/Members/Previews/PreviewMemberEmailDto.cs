/*
 * Lists a member's emails by sent date and subject. The rows come from a multi-row procedure that
 * takes the member id and a high-priority parameter.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members.Previews
{
	[StoredProcedureGetMultiple(name: "sp_MEM_PreviewEmail", param: new[] { "pvMember_ID", "pvHigh_Priority" })]
	public class PreviewMemberEmailDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
	{
		#region Properties

		[DisplayName("Sent Date")]
		[GridColumnDisplayType(ColumnDisplayTypeEnum.EditDate)]
		[DbColumn("sent_date", null, nameof(SentDate))]
		public DateTime SentDate { get; set; }


		// The only auto-width column; the sent date uses the EditDate display type.
		[DisplayName("Subject")]
		[GridColumnWidthAuto]
		[DbColumn("subject", null, nameof(Subject))]
		public string Subject { get; set; }

		#endregion Properties

	}
}
