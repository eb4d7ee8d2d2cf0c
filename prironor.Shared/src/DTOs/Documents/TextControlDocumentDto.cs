/*
 * Abstract base holding document content as text or bytes, plus its format.
 */
using prironor.Enum;

namespace prironor.Shared.DTOs.Documents
{
    public abstract class TextControlDocumentDto
    {
        public string Document { get; set; }
        public byte[] DocumentBytes { get; set; }
        public DocumentFormat Format { get; set; }
    }
}
