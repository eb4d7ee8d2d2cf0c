/*
 * Output document from a merge, adding the source record, merge view and recipient address to the
 * inherited content and format.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Documents
{
    public class MergedTextControlDocumentDto : TextControlDocumentDto, ITextControlOutputDocumentDto
    {
        public int RecordId { get; set; }
        public int MergeViewId { get; set; }
        public string RecordName { get; set; }
        public string ToAddress { get; set; }
    }
}
