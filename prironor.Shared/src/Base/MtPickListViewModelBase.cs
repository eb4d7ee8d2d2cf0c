/*
 * Picks DTO records from a full list. OnInitialize loads every T from the data service, selects
 * the first one, and returns a DbError result if loading throws. The grid reports selections
 * through ListSelectionChanged. SelectedRecord is set only when exactly one row is selected, and
 * IsSaveEnabled follows whether SelectedRecord is non-null.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

#endregion

// Must be consistent across all project namespaces
// ReSharper disable once CheckNamespace
namespace prironor.Shared.Base
{
    public class MtPickListViewModelBase<T> : MtViewModelBase
        where T : DtoBase, new()
    {
        #region Constructors

        public MtPickListViewModelBase(VmServicePkg svcPkg)
                : base(svcPkg)
        {
        }

        #endregion

        #region Private Fields

        private bool _isSaveEnabled;
        private BindingList<T> _recordList;
        private T _selectedRecord;
        private List<T> _selectedRecords;

        #endregion

        #region Public Properties

        public bool IsSaveEnabled
        {
            get => _isSaveEnabled;
            set => SetValue(ref _isSaveEnabled, value);
        }

        public BindingList<T> RecordList
        {
            get => _recordList;
            set => SetValue(ref _recordList, value);
        }

        public T SelectedRecord
        {
            get => _selectedRecord;
            set
            {
                SetValue(ref _selectedRecord, value);
                // Runs after SetValue so save availability always matches the current selection.
                // Clearing the selection, or selecting several rows, disables save.
                IsSaveEnabled = _selectedRecord != null;
            }
        }

        public List<T> SelectedRecords
        {
            get => _selectedRecords;
            set => SetValue(ref _selectedRecords, value);
        }

        #endregion

        #region Protected Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                this.RecordList = DataSvc.GetCollection<T>();
            }
            catch (Exception ex)
            {
                // Loading errors come back as a result instead of propagating, and RecordList
                // keeps its previous value.
                return new DbError(ex);
            }

            // Preselecting the first record also turns IsSaveEnabled on as soon as the list has
            // data.
            if (RecordList.Any())
            {
                SelectedRecord = RecordList.First();
            }

            return new Ok();
        }

        #endregion

        #region Methods

        public virtual void ListSelectionChanged(List<T> selectedDtos)
        {
            // The list is copied, so later changes to the caller's list do not affect
            // SelectedRecords.
            SelectedRecords = new List<T>(selectedDtos);

            // For example, one selected DTO becomes SelectedRecord. Two selected DTOs set it to
            // null, which also disables save.
            SelectedRecord = SelectedRecords?.Count == 1 ? SelectedRecords[0] : null;
        }

        #endregion
    }
}
