/*
 * Drives the dialog that edits a single column of a view. The column is chosen in two steps, first
 * a field area and then a field from that area. Lists load once on initialize. Whenever
 * RecordToEdit is replaced, every selection is cleared and then rebuilt from the record's ids.
 * Choosing an area rebuilds FieldList from that area's columns, and choosing a field copies the
 * field's details into RecordToEdit. Three private flags control which setters run their follow-up
 * logic. Saving persists nothing here; it only leaves edit mode and raises the save-ready
 * notification.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.Workspace
{
    public class ViewColumnsChildViewModel : MtListMaintChildViewModel<ViewColumnDataDto>
    {
        #region Fields

        /// <summary>
        /// True only while Reset clears the selections, so SetupFieldList and SetupFieldAreas
        /// return at once instead of reloading.
        /// </summary>
        private bool _isResetAllInProgress;
        /// <summary>
        /// While true, the SelectedFieldArea setter ignores every assignment, including the one
        /// that would store the value.
        /// </summary>
        private bool _isBlockFieldAreaSelectionLogic;
        /// <summary>
        /// While true, the SelectedField setter ignores every assignment, so swapping FieldList
        /// cannot push a field into RecordToEdit.
        /// </summary>
        private bool _isBlockFieldSelectionLogic;
        private BindingList<ColumnAreaDto> _fieldAreaList;
        private ColumnAreaDto _selectedFieldArea;
        /// <summary>
        /// Every column available for this workspace type, loaded once in SetupFieldAreas. It is
        /// used to find the record's current column by id and to fill each area's columns.
        /// </summary>
        private BindingList<ColumnDetailDto> _masterFieldList;
        private BindingList<ColumnDetailDto> _fieldList;
        private ColumnDetailDto _selectedField;
        private BindingList<SortLevelListDto> _sortLevelList;
        private SortLevelListDto _selectedSort;
        private BindingList<CaseListDto> _caseList;
        private CaseListDto _selectedCase;
        private BindingList<AlignmentListDto> _alignmentList;
        private AlignmentListDto _selectedAlignment;

        #endregion

        #region Constructors

        public ViewColumnsChildViewModel(VmServicePkg svcPkg, WorkspaceTypeEnum workspaceType) : base(svcPkg)
        {
            WorkspaceType = workspaceType;
        }

        #endregion

        #region CProps/ CFlds

        /// <summary>
        /// Decides which columns are loaded, and which area is preselected when the record has no
        /// matching column.
        /// </summary>
        private WorkspaceTypeEnum WorkspaceType { get; }

        #endregion

        #region MVVM Properties

        public BindingList<ColumnAreaDto> FieldAreaList
        {
            get { return _fieldAreaList; }
            set { SetValue(ref _fieldAreaList, value); }
        }

        public ColumnAreaDto SelectedFieldArea
        {
            get
            {
                return _selectedFieldArea;
            }
            // A real change of area always rebuilds FieldList. An assignment made while blocked,
            // or one SetValue reports as unchanged, does nothing.
            set
            {
                if (_isBlockFieldAreaSelectionLogic)
                {
                    return;
                }

                if (!SetValue(ref _selectedFieldArea, value))
                {
                    return;
                }

                SetupFieldList();
            }
        }

        public BindingList<ColumnDetailDto> FieldList
        {
            // Created empty on first read, so bindings never see null before an area is chosen.
            get { return _fieldList ?? (_fieldList = new BindingList<ColumnDetailDto>()); }
            set { SetValue(ref _fieldList, value); }
        }

        public ColumnDetailDto SelectedField
        {
            get { return _selectedField; }
            set
            {
                if (_isBlockFieldSelectionLogic)
                {
                    return;
                }

                if (!SetValue(ref _selectedField, value))
                {
                    return;
                }

                // Nothing is written while initializing, on null, or when the field is the
                // record's current column. This keeps a reselection in SetListSelections from
                // overwriting an edited DisplayName with the field's default name.
                if (IsInitializing || value == null || RecordToEdit.ColumnId == value.ColumnId)
                {
                    return;
                }

                RecordToEdit.ColumnId = value.ColumnId;
                RecordToEdit.OriginalDisplayName = value.ColumnDisplayName;
                RecordToEdit.DisplayName = value.ColumnDisplayName;
                RecordToEdit.ColumnTypeId = value.ColumnTypeId;
                RecordToEdit.ColumnTypeName = value.ColumnTypeName;
                RecordToEdit.ColumnWidth = value.WidthPixels;
                RecordToEdit.CriteriaTypeId = value.CriteriaTypeId;
                // Only Text columns become searchable. A field whose ColumnTypeId equals
                // WindowFieldTypeEnum.Text gets true; every other type gets false.
                RecordToEdit.IsSearchable = value.ColumnTypeId == (int) WindowFieldTypeEnum.Text;
            }
        }

        public BindingList<SortLevelListDto> SortLevelList
        {
            get { return _sortLevelList; }
            set { SetValue(ref _sortLevelList, value); }
        }

        public SortLevelListDto SelectedSortLevel
        {
            get { return _selectedSort; }
            set
            {
                if (!SetValue(ref _selectedSort, value))
                {
                    return;
                }

                if (IsInitializing || value == null)
                {
                    return;
                }
                
                // Stores both the id and the display name, so the record can show the sort level
                // without a lookup.
                RecordToEdit.SortLevelId = value.DataValueProperty;
                RecordToEdit.SortLevelName = value.DisplayValueProperty;
            }
        }

        public BindingList<CaseListDto> CaseList
        {
            get { return _caseList; }
            set { SetValue(ref _caseList, value); }
        }

        public CaseListDto SelectedCase
        {
            get { return _selectedCase; }
            set
            {
                if (!SetValue(ref _selectedCase, value))
                {
                    return;
                }

                if (IsInitializing || value == null)
                {
                    return;
                }

                RecordToEdit.CaseId = value.DataValueProperty;
            }
        }

        public BindingList<AlignmentListDto> AlignmentList
        {
            get { return _alignmentList; }
            set { SetValue(ref _alignmentList, value); }
        }

        public AlignmentListDto SelectedAlignment
        {
            get { return _selectedAlignment; }
            set
            {
                if (!SetValue(ref _selectedAlignment, value))
                {
                    return;
                }

                if (IsInitializing || value == null)
                {
                    return;
                }

                RecordToEdit.AlignmentId = value.DataValueProperty;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// SetupLists runs before the RecordToEditChanged handler is attached. A list load failure
        /// returns that error and leaves the handler unattached.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            var rslt = SetupLists();
            if (rslt.IsError)
            {
                return rslt;
            }

            OnRecordToEditChanged += (sender, e) => RecordToEditChanged();
            return new Ok();
        }

        /// <summary>
        /// Writes nothing through DataSvc; the edited column stays in RecordToEdit. This returns
        /// false only when IsSaveAllowed is false.
        /// </summary>
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            IsEditMode = false;
            NotifySaveReady();

            return true;
        }

        #endregion

        #region Non-Public Methods

        /// <summary>
        /// Field areas come first, because SetupFieldAreas fills _masterFieldList, which
        /// SetListSelections searches. Any exception from these loads becomes a DbError instead of
        /// propagating.
        /// </summary>
        protected override IResult SetupLists()
        {
            try
            {
                SetupFieldAreas();
                CaseList = DataSvc.GetCollection<CaseListDto>();
                SortLevelList = DataSvc.GetCollection<SortLevelListDto>();
                AlignmentList = DataSvc.GetCollection<AlignmentListDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            return new Ok();
        }

        protected override void SetListSelections()
        {
            if (RecordToEdit == null)
            {
                return;
            }

            // A ColumnId of 0 or below means no column has been chosen yet, so no lookup is made
            // and field stays null.
            ColumnDetailDto field = null;

            if (RecordToEdit.ColumnId > 0)
            {
                field = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.ColumnId, _masterFieldList);
            }

            if (field != null)
            {
                // Setting the area first rebuilds FieldList. Only after that can the field be
                // found in it by ColumnId.
                SelectedFieldArea = FieldAreaList.FirstOrDefault(p => p.AreaName == field.AreaName);
                SelectedField = FieldList.FirstOrDefault(p => p.ColumnId == field.ColumnId);
            }
            else
            {
                // With no known column, the area matching the workspace type is preselected by
                // name. Any other workspace type leaves the area unchanged.
                switch (WorkspaceType)
                {
                    case WorkspaceTypeEnum.Member:
                        SelectedFieldArea = FieldAreaList.FirstOrDefault(p => p.AreaName == "Member");
                        break;
                    case WorkspaceTypeEnum.Group:
                        SelectedFieldArea = FieldAreaList.FirstOrDefault(p => p.AreaName == "Group");
                        break;
                    case WorkspaceTypeEnum.Activity:
                        SelectedFieldArea = FieldAreaList.FirstOrDefault(p => p.AreaName == "Activity");
                        break;
                }
            }

            // Case, sort level and alignment are matched by id against their loaded lists, whether
            // or not a field was found.
            SelectedCase = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.CaseId, CaseList);
            SelectedSortLevel = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.SortLevelId, SortLevelList);
            SelectedAlignment = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AlignmentId, AlignmentList);
        }

        /// <summary>
        /// Selections are cleared while _isResetAllInProgress is set. Nulling SelectedFieldArea
        /// therefore does not rebuild FieldList, and nulling the others stops at their null checks
        /// before touching RecordToEdit.
        /// </summary>
        protected override void Reset()
        {
            _isResetAllInProgress = true;
            SelectedFieldArea = null;
            SelectedField = null;
            SelectedAlignment = null;
            SelectedCase = null;
            SelectedSortLevel = null;
            _isResetAllInProgress = false;
        }

        private void SetupFieldAreas()
        {
            if (_isResetAllInProgress)
            {
                return;
            }

            // The columns are filtered by workspace type, edition and the ViewField process type.
            // The same list then feeds every area below.
            _masterFieldList = DataSvc.GetCollection<ColumnDetailDto>((int) WorkspaceType, ApplicationService.IsProfessionalVersion, ColumnDetailProcessType.ViewField);
            _isBlockFieldAreaSelectionLogic = true;
            FieldAreaList = DataSvc.GetCollection<ColumnAreaDto>(ApplicationService.IsProfessionalVersion);

            foreach (var fieldArea in FieldAreaList)
            {
                // Each area collects its own columns from the master list. SetupFieldList later
                // copies these into FieldList.
                fieldArea.LoadAssociatedColumnsForArea(_masterFieldList);
            }

            _isBlockFieldAreaSelectionLogic = false;
        }

        private void SetupFieldList()
        {
            if (_isResetAllInProgress)
            {
                return;
            }

            if (SelectedFieldArea == null)
            {
                return;
            }

            try
            {
                // The field selection is blocked for the duration, so clearing it and replacing
                // FieldList cannot write into RecordToEdit. The finally block always lifts the
                // block, even when an exception is handled.
                _isBlockFieldSelectionLogic = true;
                SelectedField = null;
                // FieldList gets a new BindingList holding a copy of the area's columns.
                FieldList = new BindingList<ColumnDetailDto>(SelectedFieldArea.AssociatedColumnDtos.ToList());
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                _isBlockFieldSelectionLogic = false;
            }
        }

        /// <summary>
        /// Runs on every RecordToEdit change. It clears the old selections, rebuilds them from the
        /// new record, and then calls SetClean. SetClean comes after the selection setters, so any
        /// writes they make to the record come before it.
        /// </summary>
        private void RecordToEditChanged()
        {
            Reset();
            
            if (RecordToEdit == null)
            {
                return;
            }

            SetListSelections();
            RecordToEdit.SetClean();
        }

        #endregion
    }
}
