namespace prironor.Shared.DTOs.Documents
{
    /// <summary>
    /// A document produced by the text control and handed to an output function (print, e-mail);
    /// the output function casts it to the document type it handles.
    /// </summary>
    public interface ITextControlOutputDocumentDto
    {
    }
}
