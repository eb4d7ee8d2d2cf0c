/*
 * Edits one column of a user report. The user picks a field area, then a field within it, plus a
 * sort level, line number, calculation type, case and alignment, and each choice is written into
 * RecordToEdit. OnInitialize loads the lookup lists and subscribes to record changes. Each new
 * RecordToEdit is then reset, has its dropdowns selected from its stored ids, has its freeform
 * labels set, and is marked clean. Choosing an area rebuilds FieldList from that area's columns,
 * and choosing a different field copies its heading, width and display type into the record. Guard
 * flags stop setter logic during list rebuilds and resets, and the last area and line number are
 * kept as defaults for the next record without them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using DialogResult = System.Windows.Forms.DialogResult;
using prironor.Client.Reports.Services;

namespace prironor.Client.Reports.ViewModels
{
    public class UdfColumnsChildViewModel : MtListMaintChildViewModel<UserReportColumnDto>
    {
        #region Event Declarations

        /// <summary>
        /// Raised by FilterLineNumbers with the line count allowed by the parent's report type and
        /// format.
        /// </summary>
        public event EventHandler<int> OnMaxAvailableLinesChanged;

        #endregion

        #region Properties
        /// <summary>
        /// True when ReportHelper says the parent's report type is not multiline; fixed at
        /// construction.
        /// </summary>
        public bool IsStandardReport { get; }
        private bool _isLineNumberEnabled;
        /// <summary>
        /// Turned on by FilterLineNumbers only when more than one report line is available.
        /// </summary>
        public bool IsLineNumberEnabled { get => _isLineNumberEnabled; set => SetValue(ref _isLineNumberEnabled, value); }

        private string _preTextLabel;
        /// <summary>
        /// Set by SetFreeform: "Text" for freeform fields, "PreText" otherwise.
        /// </summary>
        public string PreTextLabel { get => _preTextLabel; set => SetValue(ref _preTextLabel, value); }

        private bool _isPostTextVisible;
        public bool IsPostTextVisible { get => _isPostTextVisible; set => SetValue(ref _isPostTextVisible, value); }

        public UserReportDto ParentReportDto { get; }


        /// <summary>
        /// Copied from the parent report; it selects which master columns are loaded and, for three
        /// workspace types, the default area.
        /// </summary>
        private int WorkspaceTypeId { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// parentReport is dereferenced immediately, so it must not be null.
        /// </summary>
        public UdfColumnsChildViewModel(VmServicePkg svcPkg, UserReportDto parentReport) : base(svcPkg)
        {
            ParentReportDto = parentReport;
            WorkspaceTypeId = ParentReportDto.WorkspaceTypeId;
            IsStandardReport = !ReportHelper.GetIsMultilineReport(ParentReportDto.ReportTypeId);
        }
        #endregion
        
        #region Child List Properties and Local Fields
        //Field Area
        private bool _isResetAllInProgress;
        /// <summary>
        /// While true, any assignment to SelectedFieldArea is discarded outright, so replacing
        /// FieldAreaList cannot trigger SetupFieldList.
        /// </summary>
        private bool _isBlockFieldAreaSelectionLogic;
        /// <summary>
        /// While true, assignments to SelectedField are dropped, so HandleSelectedFieldChanged
        /// cannot run while FieldList is rebuilt.
        /// </summary>
        private bool _isBlockFieldSelectionLogic;
        /// <summary>
        /// Remembered after a save, a field change and each SetListSelections; it is reused as the
        /// default area for records with no field chosen.
        /// </summary>
        private ColumnAreaDto _lastSelectedArea;
        private ReportLineNumberDto _lastSelectedLineNumber;
        private BindingList<ColumnAreaDto> _fieldAreaList;
        public BindingList<ColumnAreaDto> FieldAreaList { get => _fieldAreaList; set => SetValue(ref _fieldAreaList, value); }

        private ColumnAreaDto _selectedFieldArea;

        public ColumnAreaDto SelectedFieldArea
        {
            get => _selectedFieldArea;
            set
            {
                // A blocked assignment is lost, not deferred.
                if (_isBlockFieldAreaSelectionLogic) return;
                if (SetValue(ref _selectedFieldArea, value))
                {
                    // Runs only when the area really changes, so re-selecting the same area keeps
                    // the current FieldList.
                    SetupFieldList();
                }
            }
        }

        //Field
        private BindingList<ColumnDetailDto> _masterFieldList;
        private BindingList<ColumnDetailDto> _fieldList;
        /// <summary>
        /// Created lazily so the FirstOrDefault lookup in SetListSelections has a list even before
        /// any area was chosen.
        /// </summary>
        public BindingList<ColumnDetailDto> FieldList { get => _fieldList ?? (_fieldList = new BindingList<ColumnDetailDto>()); set => SetValue(ref _fieldList, value); }

        private ColumnDetailDto _selectedField;

        public ColumnDetailDto SelectedField
        {
            get => _selectedField;
            set
            {
                if (_isBlockFieldSelectionLogic) return;
                if (!SetValue(ref _selectedField, value))
                {
                    return;
                }
                // Field data is copied only outside initialization and only when the field differs
                // from the record's column. Re-selecting the stored column in SetListSelections
                // therefore keeps the user's heading and width edits.
                if(!IsInitializing && SelectedField != null && RecordToEdit.ColumnId != SelectedField.ColumnId) HandleSelectedFieldChanged();
            }
        }
        //Sorting
        private BindingList<SortLevelListDto> _sortLevelList;
        public BindingList<SortLevelListDto> SortLevelList { get => _sortLevelList; set => SetValue(ref _sortLevelList, value); }

        private SortLevelListDto _selectedSort;
        public SortLevelListDto SelectedSortLevel
        {
            get => _selectedSort;
            set
            {
                if (!SetValue(ref _selectedSort, value)) return;

                if (!IsInitializing && value != null)
                {
                    // Both id and display name are copied, so the record can show the sort level
                    // without another lookup.
                    RecordToEdit.SortLevelId = value.DataValueProperty;
                    RecordToEdit.SortLevelName = value.DisplayValueProperty;
                }
            }
        }

        //Line Number
        private BindingList<ReportLineNumberDto> _lineNumberList;
        public BindingList<ReportLineNumberDto> LineNumberList { get => _lineNumberList; set => SetValue(ref _lineNumberList, value); }

        private ReportLineNumberDto _selectedLineNumber;
        public ReportLineNumberDto SelectedLineNumber
        {
            get => _selectedLineNumber;
            set
            {
                if (!SetValue(ref _selectedLineNumber, value)) return;
                if (!IsInitializing && value != null)
                {
                    RecordToEdit.ColumnLevel = value.DataValueProperty;
                }
            }
        }
        //Calc Type
        private BindingList<CalculationTypeDto> _calculationTypeList;
        public BindingList<CalculationTypeDto> CalculationTypeList { get => _calculationTypeList; set => SetValue(ref _calculationTypeList, value); }

        private CalculationTypeDto _selectedCalculationType;
        public CalculationTypeDto SelectedCalculationType
        {
            get => _selectedCalculationType;
            set
            {
                // Unlike the other setters, this writes the id on every non-null assignment, even
                // when the value is unchanged.
                SetValue(ref _selectedCalculationType, value);
                if (!IsInitializing && value != null)
                {
                    RecordToEdit.CalculationTypeId = value.DataValueProperty;
                }
            }
        }

        //Case
        private BindingList<CaseListDto> _caseList;
        public BindingList<CaseListDto> CaseList { get => _caseList; set => SetValue(ref _caseList, value); }

        private CaseListDto _selectedCase;
        public CaseListDto SelectedCase
        {
            get => _selectedCase;
            set
            {
                if (!SetValue(ref _selectedCase, value)) return;
                if (!IsInitializing && value != null)
                {
                    RecordToEdit.CaseId = value.DataValueProperty;
                }
            }
        }
        
        //Alignment
        private BindingList<AlignmentListDto> _alignmentList;
        public BindingList<AlignmentListDto> AlignmentList { get => _alignmentList; set => SetValue(ref _alignmentList, value); }

        private AlignmentListDto _selectedAlignment;
        public AlignmentListDto SelectedAlignment
        {
            get => _selectedAlignment;
            set
            {
                if (!SetValue(ref _selectedAlignment, value)) return;
                if (!IsInitializing && value != null)
                {
                    RecordToEdit.AlignmentId = value.DataValueProperty;
                }
            }
        }
        #endregion

        /// <summary>
        /// If any lookup fails, the error is returned before the record-change handler is attached.
        /// </summary>
        protected override IResult OnInitialize(params object[] args)
        {
            var lookupResult = SetupLists();
            if (lookupResult.IsError) return lookupResult;

            // Every later RecordToEdit change runs RecordToEditChanged, which reselects all
            // dropdowns.
            OnRecordToEditChanged += (e, p) => RecordToEditChanged();

            return new Ok();
        }

        /// <summary>
        /// Returns false without touching the record when saving is not allowed.
        /// </summary>
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) return false;
            using (new CursorWait(false))
            {
                //Handle default settings
                if (RecordToEdit.IsHideColumn)
                {
                    RecordToEdit.FontHeight = 0;
                    RecordToEdit.FontName = null;
                    RecordToEdit.IsHideHeading = true;
                }
                else
                {
                    // Font values equal to the defaults are stored as 0 or null, the same values a
                    // hidden column gets.
                    if(RecordToEdit.FontHeight == UserReportColumnDto.DefaultFontHeight) RecordToEdit.FontHeight = 0;
                    if (RecordToEdit.FontName == UserReportColumnDto.DefaultFont) RecordToEdit.FontName = null;
                }

                // The setter ignores null, so the id must be zeroed explicitly to clear it on the
                // record.
                if (!RecordToEdit.IsCalculationTypeEnabled)
                {
                    SelectedCalculationType = null;
                    RecordToEdit.CalculationTypeId = 0;
                }
            }

            // Remembered so the next new column starts in the same area and on the same line.
            _lastSelectedArea = SelectedFieldArea;
            _lastSelectedLineNumber = SelectedLineNumber;
            IsEditMode = false; 
            NotifySaveReady();
            return true;
        }

        protected override IResult SetupLists()
        {
            try
            {
                // Runs first so FieldAreaList and the master field list exist before any selection
                // is made.
                SetupFieldAreas();

                using (new CursorWait(false))
                {
                    SortLevelList = DataSvc.GetCollection<SortLevelListDto>();
                    CalculationTypeList = DataSvc.GetCollection<CalculationTypeDto>();
                    CaseList = DataSvc.GetCollection<CaseListDto>();
                    AlignmentList = DataSvc.GetCollection<AlignmentListDto>();
                    LineNumberList = DataSvc.GetCollection<ReportLineNumberDto>();
                }

                // The line count comes from the parent report's format; a FormatId of 0 means no
                // format record is read.
                FilterLineNumbers(ParentReportDto.FormatId);
            }
            catch (Exception ex)
            {
                // Any failure while loading is returned as a DbError, which OnInitialize passes
                // back.
                return new DbError(ex);
            }

            return new Ok();
        }

        protected override void SetListSelections()
        {
            if (RecordToEdit == null) return;

            //Field Values
            ColumnDetailDto field = null;
            // A ColumnId of 0 or less means no field is chosen yet. The lookup uses the master
            // list because it carries the area name.
            if (RecordToEdit.ColumnId > 0) field = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.ColumnId, _masterFieldList);
            if (field != null)
            {
                // The area is set first so that FieldList is rebuilt before the field is looked up
                // in it.
                SelectedFieldArea = FieldAreaList.FirstOrDefault(p => p.AreaName == field.AreaName);
                SelectedField = FieldList.FirstOrDefault(p => p.ColumnId == field.ColumnId);
            }
            else
            {
                // The remembered area is applied first, but for member, group and activity
                // workspaces the switch below replaces it with the matching area.
                if (_lastSelectedArea  != null)
                {
                    SelectedFieldArea = _lastSelectedArea;
                }

                switch (WorkspaceTypeId)
                {
                    case (int)WorkspaceTypeEnum.MemberReports:
                        SelectedFieldArea = FieldAreaList.FirstOrDefault(p => p.AreaName == "Member");
                        break;
                    case (int)WorkspaceTypeEnum.GroupReports:
                        SelectedFieldArea = FieldAreaList.FirstOrDefault(p => p.AreaName == "Group");
                        break;
                    case (int)WorkspaceTypeEnum.ActivityReports:
                        SelectedFieldArea = FieldAreaList.FirstOrDefault(p => p.AreaName == "Activity");
                        break;
                    default:
                        break;
                }
            }

            SelectedSortLevel = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.SortLevelId, SortLevelList);
            SelectedLineNumber = DropDownSvc.GetSystemListRecordOrNull(RecordToEdit.ColumnLevel, LineNumberList);
            if (SelectedLineNumber == null)
                SelectedLineNumber = _lastSelectedLineNumber ?? LineNumberList.First(p => p.LineNumber == 1);
            SelectedCase = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.CaseId, CaseList);
            SelectedAlignment = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.AlignmentId, AlignmentList);

            SelectedCalculationType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.CalculationTypeId, CalculationTypeList);

            // Refreshed so a later new record inherits these selections.
            _lastSelectedArea = SelectedFieldArea;
            _lastSelectedLineNumber = SelectedLineNumber;
        }

        /// <summary>
        /// The flag makes SetupFieldList return early, so clearing the area does not rebuild
        /// FieldList. SelectedLineNumber is deliberately left as it is.
        /// </summary>
        protected override void Reset()
        {
            _isResetAllInProgress = true;
            SelectedFieldArea = null;
            SelectedField = null;
            SelectedSortLevel = null;
            SelectedCalculationType = null;
            SelectedAlignment = null;
            SelectedCase = null;
            _isResetAllInProgress = false;
        }

        /// <summary>
        /// The dialog is given this DTO instance, and its values are copied back into the record
        /// only when the dialog returns OK, so a cancelled dialog leaves the record unchanged.
        /// </summary>
        public void OpenFontSettings()
        {
            var result = new FontSettingDto()
            {
                BackColor = RecordToEdit.BackColor,
                FontColor = RecordToEdit.FontColor,
                FontName = RecordToEdit.FontName,
                FontHeight = RecordToEdit.FontHeight,
                IsBold = RecordToEdit.IsBold,
                IsItalic = RecordToEdit.IsItalic,
                IsUnderline = RecordToEdit.IsUnderline,
                IsStrikeout = RecordToEdit.IsStrikeout
            };

            ViewDataTDto<FontSettingDto> viewData = new ViewDataTDto<FontSettingDto>(result);
            var dialogResult = ViewSvc.OpenDialogWithParm("FontSettingsView", viewData, ParentForm);
            if (dialogResult == DialogResult.OK)
            {
                RecordToEdit.BackColor = result.BackColor;
                RecordToEdit.FontColor = result.FontColor;
                RecordToEdit.FontName = result.FontName;
                RecordToEdit.FontHeight = result.FontHeight;
                RecordToEdit.IsBold = result.IsBold;
                RecordToEdit.IsItalic = result.IsItalic;
                RecordToEdit.IsUnderline = result.IsUnderline;
                RecordToEdit.IsStrikeout = result.IsStrikeout;
            }
        }

        private void SetupFieldAreas()
        {
            if (_isResetAllInProgress) return;

            //Field Area
            _masterFieldList = DataSvc.GetCollection<ColumnDetailDto>(WorkspaceTypeId, ApplicationService.IsProfessionalVersion, ColumnDetailProcessType.AddAreaDataToColumn);
            _isBlockFieldAreaSelectionLogic = true;
            // The flag is set around this assignment so the selected area is not changed while the
            // list is replaced.
            FieldAreaList = DataSvc.GetCollection<ColumnAreaDto>(ApplicationService.IsProfessionalVersion);
            foreach (var area in FieldAreaList)
            {
                // Each area takes its own columns from the master list, and SetupFieldList later
                // reads them through AssociatedColumnDtos.
                area.LoadAssociatedColumnsForArea(_masterFieldList);
            }
            _isBlockFieldAreaSelectionLogic = false;
        }

        private void SetupFieldList()
        {
            if (_isResetAllInProgress) return;
            if (SelectedFieldArea == null) return;
            try
            {
                // The flag is cleared in the finally block, so a failure while copying columns
                // cannot leave field selection blocked.
                _isBlockFieldSelectionLogic = true;
                SelectedField = null;
                // A new list is built from the area's columns, so later edits to FieldList do not
                // change the area's own collection.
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

        private void RecordToEditChanged()
        {
            // Reset runs before the null check, so selections are cleared even when the record
            // becomes null.
            Reset();
            if (RecordToEdit == null) return;
            SetListSelections();
            SetFreeform();
            // Marked clean after the selections are made, so filling the dropdowns from the record
            // does not count as an edit.
            RecordToEdit.SetClean();
        }

        private void FilterLineNumbers(int formatId)
        {
            ReportFormatDto reportFormat = null;
            // With no format the helper receives null and relies on the report type alone.
            if(formatId > 0) reportFormat = DataSvc.Get<ReportFormatDto>(formatId);

            var maxLines = ReportHelper.GetMaxReportLines(ParentReportDto.ReportTypeId, reportFormat);
            OnMaxAvailableLinesChanged?.Invoke(this, maxLines);

            // With a single line available there is nothing to choose, so the line number control
            // is disabled.
            IsLineNumberEnabled = maxLines > 1;
        }

        private void HandleSelectedFieldChanged()
        {
            if(SelectedField == null) return;
            RecordToEdit.ColumnId = SelectedField.ColumnId;
            RecordToEdit.ColumnDisplayTypeId = SelectedField.ColumnDisplayTypeId;
            RecordToEdit.HeadingName = SelectedField.ColumnDisplayName;
            // A field 2 inches wide is stored in millimetres when the parent paper is "A4" and as
            // 2 otherwise.
            RecordToEdit.ColumnWidth = ParentReportDto.PaperKind == "A4" ? SelectedField.WidthInches.InchesToMillimeters() : SelectedField.WidthInches;
            // The pixel width comes from the width just stored and the parent's format units, so
            // the two widths stay consistent.
            RecordToEdit.ColumnWidthPx = ReportHelper.ConvertColumnWidthToPixels(RecordToEdit.ColumnWidth, ParentReportDto.FormatUnits);

            _lastSelectedArea = SelectedFieldArea;
            _lastSelectedLineNumber = SelectedLineNumber;

            SetFreeform();
        }

        private void SetFreeform()
        {
            // A column is freeform when its name starts with "freeform" in any letter case.
            // Freeform columns show a "Text" label and hide the post text.
            var isFreeform = SelectedField != null && SelectedField.ColumnName.ToLower().StartsWith("freeform");
            PreTextLabel = isFreeform ? "Text" : "PreText";
            IsPostTextVisible = !isFreeform;
        }
    }
}
