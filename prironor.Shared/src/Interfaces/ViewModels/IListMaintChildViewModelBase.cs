/*
 * Untyped child view model contract that lets callers save, cancel, read edit mode and get the
 * active record as IDto without knowing T. Its events report record switches, cancels, saves, save
 * readiness and edit mode changes.
 */
using System;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.ViewModels
{
    public interface IListMaintChildViewModelBase
    {
        bool IsEditMode { get; }
        bool SaveChanges();
        void CancelChanges();
        IDto GetActiveRecord();

        event EventHandler OnRecordToEditChanged;

        #region Events

        event EventHandler<ListMaintCancelEventArgs> OnChildRecordCanceled;
        event EventHandler OnChildRecordSaved;
        event EventHandler OnChildRecordSaveReady;
        event EventHandler<ListMaintEditModeChangedEventArgs> OnChildRecordEditModeChanged;

        #endregion Events
    }
}
