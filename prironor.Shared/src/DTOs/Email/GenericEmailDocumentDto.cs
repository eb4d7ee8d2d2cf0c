/*
 * Extends a text-control document with To, Cc and Bcc address lists, kept as auto-properties that
 * bypass SetValue.
 */
using prironor.Shared.DTOs.Documents;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Email
{
	public class GenericEmailDocumentDto : TextControlDocumentDto, ITextControlOutputDocumentDto
    {
        #region Properties

        public string ToAddressList { get; set; }
        public string CcAddressList { get; set; }
        public string BccAddressList { get; set; }

        #endregion
    }
}
