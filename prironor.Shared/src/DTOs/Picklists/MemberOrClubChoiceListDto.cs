/*
 * Reuses WorkspaceTypeListDto unchanged, adding only CachableCollection(true) to the type.
 */
using prironor.Shared.Attributes;
using prironor.Shared.DTOs;
using prironor.Shared.DTOs.Picklists;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    public class MemberOrClubChoiceListDto : WorkspaceTypeListDto
    {
    }
}
