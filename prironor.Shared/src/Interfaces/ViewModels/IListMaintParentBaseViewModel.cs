using System;
using System.Collections.Generic;
using prironor.Enum;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.ViewModels
{
    /// <summary>
    /// Non-generic contract for the list side of list maintenance, used by the user control.
    /// </summary>
    public interface IListMaintParentBaseViewModel
    {
        IResult Initialize(IMtViewModelParent parent, params object[] args);
        /// <summary>
        /// Used to determine if the record to add button is shown or other buttons shown depending on list maint context.
        /// </summary>
        bool IsAvailable { get; set; }
        void AddRecord();
        void EditRecord();
        void CopyRecord();
        void DeleteRecord();
        void MergeRecords();
        /// <summary>
        /// Moves the selected row up or down, as the direction argument says.
        /// </summary>
        void MoveRow(MoveRowDirection direction);
        void OpenListSettings();
        /// <summary>
        /// Receives the selection as untyped DTOs and raises OnRowSelected.
        /// </summary>
        void ListSelectionChanged(List<IDto> selectedRows);

        event EventHandler<RowSelectedEventArgs> OnRowSelected;
        /// <summary>
        /// The flag tells whether the settings dialog was confirmed or dismissed.
        /// </summary>
        void ListSettingsApplied(bool isSettingsApplied);

        event EventHandler<ListSettingsAppliedEventArgs> OnListSettingsApplied;
    }
}
