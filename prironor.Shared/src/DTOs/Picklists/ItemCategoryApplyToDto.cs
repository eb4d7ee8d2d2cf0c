/*
 * Cached system list record type that adds nothing to SystemListBaseDto.
 */
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    public class ItemCategoryApplyToDto : SystemListBaseDto
    {
    }
}
