using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Activities.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using Telerik.WinControls.UI;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// Base of the sub-grids on the activity's Advanced tab (attendance limits, automatic postings,
    /// automatic reports). Rows are added and edited in a maintenance dialog and kept in memory;
    /// nothing reaches the database until SaveChanges, and CancelChanges reloads the list.
    /// </summary>
    public abstract class SubGridViewModelBase<T> : MtViewModelBase where T : DtoBase, new()
    {
        private BindingList<T> _recordList;
        private readonly List<T> _deletedRecords = new List<T>();
        private List<T> _selectedRecords = new List<T>();

        protected SubGridViewModelBase(VmServicePkg svcPkg, ActivityDataContainer activityData) : base(svcPkg)
        {
            ActivityData = activityData;
        }

        /// <summary>
        /// Raised whenever a row is added, changed or deleted, and after a save or cancel.
        /// </summary>
        public event EventHandler OnChangesMade;

        protected ActivityDataContainer ActivityData { get; }

        protected int ActivityId => ActivityData.GetWorkspaceRecordId();

        protected BindingList<T> RecordList
        {
            get => _recordList;
            set
            {
                // The grid is bound to the derived list property, so that name is raised too.
                if (SetValue(ref _recordList, value))
                    RaisePropertyChanged(ListPropertyName);
            }
        }

        /// <summary>
        /// Name of the derived property the grid binds to for RecordList.
        /// </summary>
        protected abstract string ListPropertyName { get; }

        /// <summary>
        /// Export key of the dialog that edits one row; it receives the row and the whole list.
        /// </summary>
        protected abstract string MaintViewKey { get; }

        /// <summary>
        /// A new row of this activity.
        /// </summary>
        protected abstract T CreateRecord();

        protected override IResult OnInitialize(object[] args)
        {
            return LoadList();
        }

        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            _selectedRecords = selectedRows.Select(p => p.DataBoundItem as T).Where(p => p != null).ToList();
        }

        public void AddRecord()
        {
            var record = CreateRecord();
            if (EditRecord(record))
            {
                RecordList.Add(record);
                ChangesMade();
            }
        }

        public void ModifyRecord()
        {
            var record = _selectedRecords.FirstOrDefault();
            if (record == null)
                return;

            // The dialog edits a copy, so Cancel leaves the row as it was.
            var copy = record.DeepClone();
            if (EditRecord(copy))
            {
                copy.Map().Over(record);
                ChangesMade();
            }
        }

        public void DeleteRecord()
        {
            if (!_selectedRecords.Any())
                return;

            if (!InputSvc.DeleteRecord(_selectedRecords.Count))
                return;

            foreach (var record in _selectedRecords.ToList())
            {
                // Rows never saved only leave the list; saved rows are deleted on SaveChanges.
                if (record.IsLinkedToDatabase)
                    _deletedRecords.Add(record);
                RecordList.Remove(record);
            }

            _selectedRecords.Clear();
            ChangesMade();
        }

        public bool ChangesPending()
        {
            return _deletedRecords.Any() || RecordList.Any(p => p.IsDirty || !p.IsLinkedToDatabase);
        }

        public bool SaveChanges()
        {
            foreach (var record in _deletedRecords.ToList())
            {
                var result = DataSvc.Delete(record);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
                _deletedRecords.Remove(record);
            }

            foreach (var record in RecordList.Where(p => p.IsDirty || !p.IsLinkedToDatabase).ToList())
            {
                var result = DataSvc.Update(record);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
            }

            // Reloading gives the new rows their ids and clean state.
            var loadResult = LoadList();
            if (loadResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(loadResult);
                return false;
            }

            ChangesMade();
            return true;
        }

        public void CancelChanges()
        {
            _deletedRecords.Clear();
            var result = LoadList();
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);
            ChangesMade();
        }

        private bool EditRecord(T record)
        {
            var viewData = new ViewDataTDto<T>(record, RecordList);
            return ViewSvc.OpenDialogWithParm(MaintViewKey, viewData, ParentForm) == DialogResult.OK;
        }

        private IResult LoadList()
        {
            try
            {
                RecordList = DataSvc.GetCollection<T>(ActivityId);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            foreach (var record in RecordList)
                record.SetClean();

            return new Ok();
        }

        private void ChangesMade()
        {
            OnChangesMade?.Invoke(this, EventArgs.Empty);
        }
    }
}
