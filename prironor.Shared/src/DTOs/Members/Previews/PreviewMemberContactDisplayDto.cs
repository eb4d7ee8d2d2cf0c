/*
 * A single-value grid row captioned "Contact". Unlike its sibling preview classes, it has no
 * stored-procedure or DbColumn attributes.
 */
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members.Previews
{
    public class PreviewMemberContactDisplayDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
    {
        [DisplayName("Contact")]
        [GridColumnWidthAuto]
        public string Value { get; set; }
    }
}
