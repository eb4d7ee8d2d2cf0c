/*
 * Declares a document type list entry, with no members, marked cachable.
 */
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Documents
{
    [CachableCollection(true)]
    public class DocumentTypeDto : SystemListBaseDto
    {
    }
}
