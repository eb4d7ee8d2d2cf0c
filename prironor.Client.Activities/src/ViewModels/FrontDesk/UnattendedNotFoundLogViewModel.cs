/*
 * Shows the not-found log in a bindable list, tracks the rows the view reports as selected, and
 * deletes those rows. OnInitialize fills LogList, and ListSelectionChanged replaces the tracked
 * selection. DeleteRecord asks once for confirmation and then deletes entries one at a time, first
 * from storage and then from LogList. It stops at the first error, so entries handled earlier stay
 * deleted and later ones remain in both places.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels.FrontDesk
{
    /// <summary>
    /// The log of IDs scanned at the unattended front desk that matched no one; entries can be
    /// deleted once dealt with.
    /// </summary>
    public class UnattendedNotFoundLogViewModel : MtViewModelBase
    {
        private BindingList<UnattendedNotFoundLogDto> _logList;
        /// <summary>
        /// Starts empty rather than null, so DeleteRecord can test it before any selection has been
        /// reported.
        /// </summary>
        private List<UnattendedNotFoundLogDto> _selectedEntries = new List<UnattendedNotFoundLogDto>();

        public UnattendedNotFoundLogViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public BindingList<UnattendedNotFoundLogDto> LogList
        {
            get => _logList;
            set => SetValue(ref _logList, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                LogList = DataSvc.GetCollection<UnattendedNotFoundLogDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        public void ListSelectionChanged(List<UnattendedNotFoundLogDto> selections)
        {
            // A null selection is stored as an empty list, so _selectedEntries is never null.
            _selectedEntries = selections ?? new List<UnattendedNotFoundLogDto>();
        }

        /// <summary>
        /// Deletes the selected entries after one confirmation for all of them.
        /// </summary>
        public void DeleteRecord()
        {
            if (!_selectedEntries.Any())
                return;

            // The count is passed so that one prompt covers every selected entry; if the user
            // declines, nothing is deleted.
            if (!InputSvc.DeleteRecord(_selectedEntries.Count))
                return;

            // Iterates over a copy, so the loop is unaffected if _selectedEntries is replaced or
            // cleared while entries are being removed from LogList.
            foreach (var entry in _selectedEntries.ToList())
            {
                var result = DataSvc.Delete(entry);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return;
                }
                // An entry leaves the grid only after its delete in storage has succeeded, which
                // keeps the list matching what is stored.
                LogList.Remove(entry);
            }

            _selectedEntries.Clear();
        }
    }
}
