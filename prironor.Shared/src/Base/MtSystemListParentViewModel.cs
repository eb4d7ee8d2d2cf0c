/*
 * Generic parent view model for system list records, adding only the ISystemListRecordDto
 * constraint to the list-maintenance base.
 */
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Base
{
    public abstract class MtSystemListParentViewModel<T> : MtListMaintParentViewModel<T>
        where T : class, ISystemListRecordDto, new()
    {
        protected MtSystemListParentViewModel(VmServicePkg svcPkg) : base(svcPkg) { }
    }
}
