/*
 * Backs the editor for one row of an advanced query criteria list: a field area, a field in that
 * area, an operator, a data value, optional parentheses, the row's boolean operator, and the
 * boolean operator of the row before it. OnInitialize loads the lookup lists once and subscribes
 * to record changes. When RecordToEdit changes, the selections are filled from the record in a
 * fixed order, and the record is then marked clean. Property setters cascade: an area change
 * rebuilds AvailableFields, and a field change rebuilds Operators. Flags stop these handlers from
 * running while lists are replaced or everything is reset. SaveChanges copies the selections back
 * onto RecordToEdit and can also change the previous row's boolean operator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    public class EditAdvCriteriaChildViewModel : MtListMaintChildViewModel<QueryCriteriaDto>
    {
        /// <summary>
        /// While true, the SelectedFieldArea setter ignores every assignment; it is set only while
        /// FieldAreas is being loaded.
        /// </summary>
        private bool _isBlockFieldAreaSelectionLogic;
        private bool _isBlockFieldSelectionLogic;
        private bool _isBlockOperatorSelectionLogic;
        private bool _isAreaChangeInProgress;
        /// <summary>
        /// Full column list for queries, loaded once in SetupFieldAreaList, from which each area's
        /// associated columns are built.
        /// </summary>
        private BindingList<ColumnDetailDto> _masterFieldList;
        /// <summary>
        /// Set for the whole of Reset so that each Handle…Change method returns early; this keeps
        /// clearing the selections from cascading or marking the record dirty.
        /// </summary>
        private bool _isResetAllInProgress;
        private readonly IAdvCriteriaOperatorService _operatorService;
        private readonly ViewDataOpenSearchDto _searchData;

        public EditAdvCriteriaChildViewModel(VmServicePkg svcPkg, IAdvCriteriaOperatorService operatorService, ViewDataOpenSearchDto searchData) :
            base(svcPkg)
        {
            _operatorService = operatorService;
            _searchData = searchData;
        }

        public bool IsFieldEnabled => SelectedFieldArea != null;
        public bool IsOperatorEnabled => SelectedField != null;
        /// <summary>
        /// True only when the record sits at index 1 or later in RecordList; the first row, a
        /// record not in the list (index -1), or a null list all give false.
        /// </summary>
        public bool IsLinkToPreviousAvailable => RecordToEdit != null && RecordList?.IndexOf(RecordToEdit) > 0;

        #region Observable Objects

        private BindingList<ColumnAreaDto> _fieldAreas;
        public BindingList<ColumnAreaDto> FieldAreas
        {
            get => _fieldAreas;
            set => SetValue(ref _fieldAreas, value);
        }

        private BindingList<ColumnDetailDto> _availableFields;
        public BindingList<ColumnDetailDto> AvailableFields
        {
            get => _availableFields;
            set => SetValue(ref _availableFields, value);
        }

        private BindingList<OperatorListAdvancedDto> _operators;
        public BindingList<OperatorListAdvancedDto> Operators
        {
            get => _operators;
            set => SetValue(ref _operators, value);
        }

        private BindingList<BooleanOperatorListDto> _booleanOperators;

        public BindingList<BooleanOperatorListDto> BooleanOperators
        {
            get => _booleanOperators;
            set => SetValue(ref _booleanOperators, value);
        }

        private BindingList<AdvCriteriaParenthesisListDto> _leftParenthesisList;
        public BindingList<AdvCriteriaParenthesisListDto> LeftParenthesisList
        {
            get => _leftParenthesisList;
            set => SetValue(ref _leftParenthesisList, value);
        }

        private AdvCriteriaParenthesisListDto _selectedLeftParenthesis;
        public AdvCriteriaParenthesisListDto SelectedLeftParenthesis
        {
            get => _selectedLeftParenthesis;
            set
            {
                // SetValue returns false when nothing changed, so the handler runs only on a real
                // change; the same rule applies to the other setters below.
                if (!SetValue(ref _selectedLeftParenthesis, value))
                    return;

                HandleSelectedLeftParenthesisChange();
            }
        }

        private BindingList<AdvCriteriaParenthesisListDto> _rightParenthesisList;
        public BindingList<AdvCriteriaParenthesisListDto> RightParenthesisList
        {
            get => _rightParenthesisList;
            set => SetValue(ref _rightParenthesisList, value);
        }

        private AdvCriteriaParenthesisListDto _selectedRightParenthesis;
        public AdvCriteriaParenthesisListDto SelectedRightParenthesis
        {
            get => _selectedRightParenthesis;

            set
            {
                if (!SetValue(ref _selectedRightParenthesis, value))
                    return;

                HandleSelectedRightParenthesisChange();
            }
        }

        private ColumnAreaDto _selectedFieldArea;

        public ColumnAreaDto SelectedFieldArea
        {
            get => _selectedFieldArea;

            set
            {
                // Assignments made while the area list is being loaded are dropped entirely, not
                // just left without their handler.
                if (_isBlockFieldAreaSelectionLogic)
                    return;

                if (!SetValue(ref _selectedFieldArea, value))
                    return;

                HandleSelectedFieldAreaChange();
            }
        }

        private ColumnDetailDto _selectedField;

        public ColumnDetailDto SelectedField
        {
            get => _selectedField;

            set
            {
                if (_isBlockFieldSelectionLogic)
                    return;

                if (!SetValue(ref _selectedField, value))
                    return;

                HandleSelectedFieldChange();
            }
        }

        private OperatorListAdvancedDto _selectedOperator;

        public OperatorListAdvancedDto SelectedOperator
        {
            get => _selectedOperator;

            set
            {
                if (_isBlockOperatorSelectionLogic)
                    return;

                if (!SetValue(ref _selectedOperator, value))
                    return;

                HandleSelectedOperatorChange();
            }
        }

        private BooleanOperatorListDto _selectedBooleanOperator;

        public BooleanOperatorListDto SelectedBooleanOperator
        {
            get => _selectedBooleanOperator;

            set
            {
                if (!SetValue(ref _selectedBooleanOperator, value))
                    return;

                HandleSelectedBooleanOperatorChange();
            }
        }

        private BindingList<BooleanOperatorListDto> _previousBooleanOperators;

        public BindingList<BooleanOperatorListDto> PreviousBooleanOperators
        {
            get => _previousBooleanOperators;
            set => SetValue(ref _previousBooleanOperators, value);
        }

        private BooleanOperatorListDto _selectedPreviousBooleanOperator;

        public BooleanOperatorListDto SelectedPreviousBooleanOperator
        {
            get => _selectedPreviousBooleanOperator;
            set
            {
                // This setter does not check _isResetAllInProgress, so it marks a present record
                // dirty even during Reset; RecordToEditChanged's later SetClean clears that flag
                // for a loaded record.
                if (SetValue(ref _selectedPreviousBooleanOperator, value))
                    if (RecordToEdit != null)
                        RecordToEdit.IsDirty = true;
            }
        }

        private string _criteriaDataValue;

        public string CriteriaDataValue
        {
            get => _criteriaDataValue;

            set
            {
                if (!SetValue(ref _criteriaDataValue, value))
                    return;

                HandleSelectedDataValueChange();
            }
        }

        private string _criteriaDisplayValue;

        public string CriteriaDisplayValue
        {
            get => _criteriaDisplayValue;

            set => SetValue(ref _criteriaDisplayValue, value);
        }

        #endregion

        #region Events

        public event EventHandler<ColumnDetailEventArgs> OnSelectedFieldChanged;
        public event EventHandler OnResetCriteriaDataValue;
        /// <summary>
        /// Raised with the record whose stored data value the view should load;
        /// OnResetCriteriaDataValue is raised instead when there is nothing to load.
        /// </summary>
        public event EventHandler<CriteriaDataReloadEventArgs> OnReloadCriteriaData;

        #endregion

        #region Lifecycle

        protected override IResult OnInitialize(params object[] args)
        {
            // Lists load before the handler is attached, so a record-change notification always
            // finds FieldAreas and the other lists already set, unless loading failed and the
            // method returned the error.
            var results = SetupLists();

            if (results.IsError)
                return results;

            OnRecordToEditChanged += (b, e) =>
            {
                RecordToEditChanged();
            };

            return new Ok();
        }

        #endregion

        #region Button Commands

        /// <summary>
        /// Requires non-null RecordToEdit, SelectedField and SelectedOperator, which are
        /// dereferenced directly; the parentheses and boolean operator may be null and are stored
        /// as null.
        /// </summary>
        public override bool SaveChanges()
        {
            // The previous row is updated before this row is written; that change goes straight
            // onto the previous DTO in RecordList.
            if (SelectedPreviousBooleanOperator != null)
                ChangePreviousCriteriaBoolean();

            RecordToEdit.Lparen = SelectedLeftParenthesis?.DataValue;
            RecordToEdit.ColumnId = SelectedField.ColumnId;
            RecordToEdit.ColumnName = SelectedField.ColumnName;
            RecordToEdit.ColumnDisplayName = SelectedField.ColumnDisplayName;
            RecordToEdit.Operator = SelectedOperator.OperatorValue;
            RecordToEdit.DataValue = CriteriaDataValue;
            RecordToEdit.DataValueDisplay = CriteriaDisplayValue;
            RecordToEdit.BooleanOperator = SelectedBooleanOperator?.OperatorValue;
            RecordToEdit.Rparen = SelectedRightParenthesis?.DataValue;

            // Marks the record clean after the copy, so the writes above do not leave it dirty,
            // before leaving edit mode and signalling that the save is ready.
            RecordToEdit.SetClean();
            IsEditMode = false;

            NotifySaveReady();

            return true;
        }
        
        protected override void Reset()
        {
            _isResetAllInProgress = true;

            SelectedPreviousBooleanOperator = null;
            
            // The order matters little here because every handler returns early while the reset
            // flag is set; the data value editor is cleared once, by the event after this.
            SelectedLeftParenthesis = null;
            SelectedFieldArea = null;
            SelectedField = null;
            SelectedOperator = null;
            SelectedRightParenthesis = null;
            SelectedBooleanOperator = null;
            CriteriaDataValue = null;
            CriteriaDisplayValue = null;

            OnResetCriteriaDataValue?.Invoke(null, null);

            _isResetAllInProgress = false;
        }

        public void RestrictOperatorsToEqualNotEqual()
        {
            // Blocks the operator setter while Operators is replaced, so a binding write caused by
            // the list swap is ignored instead of marking the record dirty.
            _isBlockOperatorSelectionLogic = true;

            Operators = _operatorService.RestrictOperatorListToEqualNotEqual(SelectedField);

            _isBlockOperatorSelectionLogic = false;

            // Keeps the current operator if the restricted list still holds it; otherwise the
            // first entry is selected through the setter, which marks the record dirty, or null if
            // the list is empty.
            if (!Operators.Contains(SelectedOperator))
                SelectedOperator = Operators.FirstOrDefault();
        }

        #endregion

        #region Setup

        /// <summary>
        /// Each step loads its list only when that list is still null, so repeated calls do not
        /// reload. The first error is returned at once and skips the steps after it.
        /// </summary>
        protected override IResult SetupLists()
        {
            var results = SetupBooleanValueList();

            if (results.IsError)
                return results;

            results = SetupParenthesisList();

            if (results.IsError)
                return results;

            results = SetupFieldAreaList();

            if (results.IsError)
                return results;

            // Must run after SetupBooleanValueList, because it copies BooleanOperators and does
            // nothing while that list is null.
            results = SetupPreviousCriteriaBooleanValueList();

            if (results.IsError)
                return results;

            return new Ok();
        }

        /// <summary>
        /// The order is required: the field is looked up inside SelectedFieldArea, the operator
        /// inside Operators (rebuilt when the field changes), and the data value reload follows the
        /// field's OnSelectedFieldChanged notification.
        /// </summary>
        protected override void SetListSelections()
        {
            SetCurrentFieldArea();
            SetCurrentField();
            SetCurrentOperator();
            SetCurrentDataValue();
            SetCurrentParenthesis();
            SetCurrentBooleanOperator();
            SetPreviousBooleanOperator();
        }

        #endregion

        #region Helpers

        private void ChangePreviousCriteriaBoolean()
        {
            var prevDto = GetPreviousCriteriaDto();

            // Writes to the previous row only when its value differs from the selection, so an
            // unchanged choice leaves that DTO untouched.
            if (prevDto != null && !prevDto.BooleanOperator.Equals(SelectedPreviousBooleanOperator.OperatorValue))
                prevDto.BooleanOperator = SelectedPreviousBooleanOperator.OperatorValue;
        }

        private QueryCriteriaDto GetPreviousCriteriaDto()
        {
            if (RecordToEdit == null || RecordList == null)
                return null;

            QueryCriteriaDto prevDto = null;
            // Example: if the record is at index 2, index 1 is returned; index 0 (first row) or -1
            // (not in the list) returns null.
            var index = RecordList.IndexOf(RecordToEdit);

            if (index > 0)
            {
                var prevIndex = index - 1;
                prevDto = RecordList.ElementAt(prevIndex);
            }

            return prevDto;
        }

        private void RecordToEditChanged()
        {

            RaisePropertyChanged(nameof(IsLinkToPreviousAvailable));

            if (RecordToEdit == null)
            {
                Reset();
                return;
            }

            // Setting the selections runs the change handlers, which mark the record dirty.
            // SetClean afterwards makes a freshly loaded record start clean.
            SetListSelections();
            RecordToEdit.SetClean();
        }

        private void SetCurrentFieldArea()
        {
            // Picks the first area whose associated columns hold the record's ColumnId. If no area
            // matches, the earlier SelectedFieldArea stays as it was.
            var selArea = FieldAreas.Where(area => area.AssociatedColumnDtos.FirstOrDefault(p => p.ColumnId == RecordToEdit.ColumnId) != null).FirstOrDefault();

            // Assigning a different area runs HandleSelectedFieldAreaChange, which clears the
            // field and operator and rebuilds AvailableFields before SetCurrentField runs.
            if (selArea != null)
                SelectedFieldArea = selArea;
        }

        private void SetCurrentField()
        {
            if (SelectedFieldArea != null)
                SelectedField = SelectedFieldArea.AssociatedColumnDtos.FirstOrDefault(p => p.ColumnId == RecordToEdit.ColumnId);
        }


        private void SetCurrentOperator()
        {
            if (SelectedField != null)
                SelectedOperator = Operators.FirstOrDefault(p => string.Equals(p.OperatorValue, RecordToEdit.Operator, StringComparison.CurrentCultureIgnoreCase));
        }

        private void SetCurrentDataValue()
        {
            // A ColumnId of 0 is treated as no field chosen, so the view is told to clear its data
            // value instead of reloading it.
            if (RecordToEdit.ColumnId == 0)
            {
                OnResetCriteriaDataValue?.Invoke(this, null);
                return;
            }

            OnReloadCriteriaData?.Invoke(this, new CriteriaDataReloadEventArgs(RecordToEdit));
            RecordToEdit.SetDirty();
        }



        private void SetCurrentParenthesis()
        {
            // Selections match the record's stored parenthesis value without regard to case; a
            // null or unmatched value leaves the selection null.
            SelectedLeftParenthesis = LeftParenthesisList.FirstOrDefault(p => string.Equals(p.DataValue, RecordToEdit.Lparen, StringComparison.InvariantCultureIgnoreCase));

            SelectedRightParenthesis = RightParenthesisList.FirstOrDefault(p => string.Equals(p.DataValue, RecordToEdit.Rparen, StringComparison.InvariantCultureIgnoreCase));
        }

        private void SetCurrentBooleanOperator()
        {
            // Exact, case-sensitive match; a null BooleanOperator on the record matches only an
            // entry whose OperatorValue is null.
            SelectedBooleanOperator = BooleanOperators.FirstOrDefault(p => p.OperatorValue == RecordToEdit.BooleanOperator);
        }

        private void SetPreviousBooleanOperator()
        {
            var prevDto = GetPreviousCriteriaDto();

            if (prevDto != null)
            {
                // Set initial Boolean value to And, if no boolean is defined on previous critera
                if (string.IsNullOrEmpty(prevDto.BooleanOperator))
                {
                    prevDto.BooleanOperator = "And";
                    prevDto.SetClean();
                }

                SelectedPreviousBooleanOperator = PreviousBooleanOperators.FirstOrDefault(p => p.OperatorValue == prevDto.BooleanOperator);
            }
        }

        #endregion

        #region Setup Lists

        private IResult SetupFieldAreaList()
        {
            if (FieldAreas == null)
            {
                _isBlockFieldAreaSelectionLogic = true;

                try
                {
                    // Both loads receive ApplicationService.IsProfessionalVersion, so the areas
                    // and fields offered depend on that setting.
                    FieldAreas = DataSvc.GetCollection<ColumnAreaDto>(ApplicationService.IsProfessionalVersion);
                    _masterFieldList = DataSvc.GetCollection<ColumnDetailDto>(0, ApplicationService.IsProfessionalVersion, ColumnDetailProcessType.Query);

                    // Each area is given the master list to build its associated columns from;
                    // later lookups by ColumnId search those per-area lists.
                    foreach (var f in FieldAreas)
                        f.LoadAssociatedColumnsForArea(_masterFieldList);
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }
                finally
                {
                    // Runs on success and on error, so the area setter is never left blocked after
                    // a failed load.
                    _isBlockFieldAreaSelectionLogic = false;
                }
            }

            return new Ok();
        }

        private IResult SetupFieldList(IEnumerable<ColumnDetailDto> areaAssociatedColumns)
        {
            if (SelectedFieldArea != null)
            {
                _isBlockFieldSelectionLogic = true;

                try
                {
                    // Copies the columns into a new list, so changes made through AvailableFields
                    // do not touch the area's own collection.
                    AvailableFields = new BindingList<ColumnDetailDto>(areaAssociatedColumns.ToList());

                    RaisePropertyChanged(() => IsFieldEnabled);
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }
                finally
                {
                    _isBlockFieldSelectionLogic = false;
                }
            }

            return new Ok();
        }

        /// <summary>
        /// The null check reads SelectedField, while the list is built from the argument; the only
        /// caller passes SelectedField itself.
        /// </summary>
        private IResult SetupOperatorList(ColumnDetailDto selectedField)
        {
            if (SelectedField != null)
            {
                _isBlockOperatorSelectionLogic = true;

                try
                {
                    Operators = _operatorService.GetOperatorList(selectedField);
                    
                    // Writes the backing field directly, skipping the setter and its handler, so
                    // the "=" default does not mark the record dirty. The notification is then
                    // raised by hand for the view.
                    _selectedOperator = Operators
                        .FirstOrDefault(p => p.OperatorValue == "=");
                    RaisePropertyChanged(() => SelectedOperator);

                    RaisePropertyChanged(() => IsOperatorEnabled);
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }
                finally
                {
                    _isBlockOperatorSelectionLogic = false;
                }
            }

            return new Ok();
        }

        private IResult SetupBooleanValueList()
        {
            if (BooleanOperators == null)
            {
                try
                {
                    BooleanOperators = DataSvc.GetCollection<BooleanOperatorListDto>();
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }
            }

            return new Ok();
        }

        private IResult SetupParenthesisList()
        {
            // Left Parenthesis
            if (LeftParenthesisList == null)
            {
                try
                {
                    LeftParenthesisList = DataSvc.GetCollection<AdvCriteriaParenthesisListDto>("L");
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }
            }

            // Right Parenthesis
            if (RightParenthesisList == null)
            {
                try
                {
                    RightParenthesisList = DataSvc.GetCollection<AdvCriteriaParenthesisListDto>("R");
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }
            }

            return new Ok();
        }

        private IResult SetupPreviousCriteriaBooleanValueList()
        {
            // Not in an else: when BooleanOperators is still null, this step returns Ok without
            // creating the list.
            if (PreviousBooleanOperators == null && BooleanOperators != null)
                try
                {
                    // Deep cloning gives the previous-row selector its own item objects, separate
                    // from the instances in BooleanOperators.
                    PreviousBooleanOperators = Mapper.DeepClone(BooleanOperators);
                }
                catch (Exception ex)
                {
                    return new DbError(ex);
                }

            return new Ok();
        }

        #endregion
        
        #region Interaction Logic

        private void HandleSelectedFieldAreaChange()
        {
            // Skipped during Reset, which clears every selection itself.
            if (_isResetAllInProgress)
                return;

            // While set, clearing SelectedField below does not run HandleSelectedFieldChange, so
            // no operator list is rebuilt and no field event is raised.
            _isAreaChangeInProgress = true;

            OnResetCriteriaDataValue?.Invoke(null, null);

            SelectedField = null;
            // Clearing the operator runs its handler, which marks the record dirty; the SetClean
            // at the end of this method undoes that.
            SelectedOperator = null;

            RaisePropertyChanged(() => IsFieldEnabled);
            RaisePropertyChanged(() => IsOperatorEnabled);

            if (SelectedFieldArea != null)
            {
                var results = SetupFieldList(SelectedFieldArea.AssociatedColumnDtos);

                if (results.IsError)
                    ExceptionSvc.HandleErrorResult(results);
            }

            // Changing the area alone leaves the record clean; it becomes dirty only once a field
            // or another value is chosen.
            RecordToEdit?.SetClean();

            _isAreaChangeInProgress = false;
        }

        private void HandleSelectedFieldChange()
        {
            if (_isResetAllInProgress || _isAreaChangeInProgress)
                return;

            if (SelectedField != null)
            {
                // A failed operator load is reported and the method stops early, so the view is
                // not told about the field and the record is not marked dirty.
                var results = SetupOperatorList(SelectedField);

                if (results.IsError)
                {
                    ExceptionSvc.HandleErrorResult(results);
                    return;
                }

                OnSelectedFieldChanged?.Invoke(this, new ColumnDetailEventArgs(SelectedField));
            }
            else
            {
                // With no field there are no valid operators, so the operator selection is cleared
                // as well.
                SelectedOperator = null;
            }

            RaisePropertyChanged(() => IsOperatorEnabled);

            RecordToEdit?.SetDirty();
        }

        private void HandleSelectedOperatorChange()
        {
            if (_isResetAllInProgress)
                return;

            RecordToEdit?.SetDirty();
        }

        /// <summary>
        /// Public, unlike the other handlers, but it follows the same rule: any change outside a
        /// reset marks the record dirty.
        /// </summary>
        public void HandleSelectedDataValueChange()
        {
            if (_isResetAllInProgress)
                return;

            RecordToEdit?.SetDirty();
        }

        private void HandleSelectedBooleanOperatorChange()
        {
            if (_isResetAllInProgress)
                return;

            RecordToEdit?.SetDirty();
        }

        private void HandleSelectedLeftParenthesisChange()
        {
            if (_isResetAllInProgress)
                return;

            RecordToEdit?.SetDirty();
        }

        private void HandleSelectedRightParenthesisChange()
        {
            if (_isResetAllInProgress)
                return;

            RecordToEdit?.SetDirty();
        }

        #endregion
    }
}
