/*
 * Typed parent view model with the record BindingList and selected record, an edit request event
 * of the same DTO type, and a child link.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.ViewModels
{
    public interface IListMaintParentViewModel<T> : IListMaintParentBaseViewModel where T : class, IDto
    {
        BindingList<T> RecordList { get; set; }
        T SelectedRecord { get; }
        event EventHandler<ListMaintEditEventArgs<T>> OnEditRequested;
        void SetChildViewModelReference(IListMaintChildViewModel<T> childVm);
    }
}
