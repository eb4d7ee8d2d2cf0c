/*
 * Extends the untyped child view model with a typed RecordToEdit and BindingList, and links to a
 * parent view model constrained to the same DTO type.
 */
using System.ComponentModel;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.ViewModels
{
    public interface IListMaintChildViewModel<T> : IListMaintChildViewModelBase where T : class, IDto
    {
        IResult Initialize(IMtViewModelParent parent, params object[] args);

        T RecordToEdit { get; set; }
        BindingList<T> RecordList { get; set; }

        void SetParentViewModelReference(IListMaintParentViewModel<T> parentVm);
    }
}
