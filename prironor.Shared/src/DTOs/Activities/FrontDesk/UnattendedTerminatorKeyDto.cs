/*
 * Adds nothing to SystemListBaseDto; only its type and cachable attribute differ.
 */
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Activities.FrontDesk {

    [CachableCollection(true)]
    public class UnattendedTerminatorKeyDto : SystemListBaseDto {
    }
}
