/*
 * Base for quick-search screens. Derived classes supply SetupLists, Search and Reset, and pass
 * results to AddResultsToGrid. That method replaces or extends RecordList depending on
 * IsAppendResults, and raises OnNoDataFound when a batch is empty. Grid selections come in through
 * ListSelectionChanged, and RemoveSelected drops the selected rows from RecordList. OnInitialize
 * only runs SetupLists and passes on any error result.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using Telerik.WinControls.UI;

#endregion

// Must be consistent across all project namespaces
// ReSharper disable once CheckNamespace
namespace prironor.Shared.Base
{
    public abstract class QuickSearchViewModelBase<T> : MtViewModelBase
        where T : class, IQuickSearchResultDto
    {
        #region Private Fields

        private BindingList<T> _recordList;
        private T _selectedRecord;
        private bool _isAppendResults;

        #endregion

        #region Constructors

        protected QuickSearchViewModelBase(VmServicePkg svcPkg, QuickSelectTypeEnum quickSelectType)
                : base(svcPkg)
        {
            QuickSelectType = quickSelectType;
        }

        #endregion

        #region Public Properties

        public QuickSelectTypeEnum QuickSelectType { get; }

        public BindingList<T> RecordList
        {
            get => _recordList;
            set => SetValue(ref _recordList, value);
        }

        public T SelectedRecord
        {
            get => _selectedRecord;
            set => SetValue(ref _selectedRecord, value);
        }

        public List<T> SelectedRecords { get; set; }

        public bool IsAppendResults
        {
            get => _isAppendResults;
            set => SetValue(ref _isAppendResults, value);
        }

        #endregion

        #region Event Declarations

        public event EventHandler OnNoDataFound;

        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds SelectedRecords from the grid on every call. SelectedRecord is set only when
        /// exactly one row is selected.
        /// </summary>
        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            SelectedRecords = new List<T>();
            foreach (var item in selectedRows)
            {
                // The as-cast adds null for a row whose bound item is not a T, and that null still
                // counts toward the total.
                SelectedRecords.Add(item.DataBoundItem as T);
            }

            if (SelectedRecords.Count == 1)
            {
                SelectedRecord = SelectedRecords[0];
            }
            else
            {
                SelectedRecord = null;
            }
        }

        /// <summary>
        /// Does nothing before the first selection, when SelectedRecords is still null.
        /// SelectedRecords itself is not cleared, so it still holds the removed items afterwards.
        /// </summary>
        public void RemoveSelected()
        {
            if (this.SelectedRecords == null)
            {
                return;
            }

            foreach (T dto in SelectedRecords)
            {
                RecordList.Remove(dto);
                // With T constrained to class, this is a reference comparison, so only the very
                // same object clears SelectedRecord.
                if (dto == this.SelectedRecord)
                {
                    this.SelectedRecord = null;
                }
            }
        }

        public void AddResultsToGrid(List<T> resultList)
        {
            // A new list replaces the old one unless appending is on and a list already exists.
            // For example, with appending on, 5 existing rows plus a batch of 3 gives 8 rows; with
            // appending off, the same batch gives 3.
            if (!IsAppendResults || RecordList == null)
            {
                RecordList = new BindingList<T>();
            }

            int cnt = 0;
            foreach (var dto in resultList)
            {
                cnt++;
                RecordList.Add(dto);
            }

            // An empty batch raises OnNoDataFound with null event args. In append mode the earlier
            // rows stay; otherwise the grid is left with an empty list.
            if (cnt == 0)
            {
                OnNoDataFound?.Invoke(this, null);
            }
        }

        #endregion

        #region Public Abstract Methods

        public abstract void Reset();

        public abstract void Search();

        public abstract IResult SetupLists();

        #endregion

        #region Protected Methods

        protected override IResult OnInitialize(object[] args)
        {
            IResult result = SetupLists();
            // A SetupLists error stops initialization and is returned unchanged. Any other result
            // is replaced by a plain Ok.
            if (result.IsError)
            {
                return result;
            }

            return new Ok();
        }

        #endregion
    }
}
