/*
 * Edits one user-defined report record (RecordToEdit) in a child maintenance view. It loads the
 * lookup lists, maps dropdown selections onto the record, and saves the record together with its
 * changed columns. When RecordToEdit changes, RecordToEditChanged resets the selections, loads the
 * columns, parses the option set, fills defaults for a new record, reselects list items from the
 * record, and marks it clean. Choosing a report type sets the panel flags and the title, and
 * raises OnReportTypeChanged for formatted label types. Choosing a format sets orientation, paper
 * kind and margins, and choosing a paper kind converts column widths between inches and
 * millimetres. SaveChanges validates line widths, stores any logo, then updates the report, then
 * its columns, and only then sends UserReportModifiedMessage.
 */
using prironor.Client.Common.ViewModels;
using prironor.Client.Reports.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Exceptions;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;

namespace prironor.Client.Reports.ViewModels
{
    public class UdfReportListChildViewModel : MtListMaintChildViewModel<UserReportDto>
    {
        /// <summary>
        /// Set only while OnReportTypeChanged is being raised; during that window the
        /// SelectedReportFormat setter drops every assignment, so neither the field nor the record
        /// changes.
        /// </summary>
        private bool _ignoreFormatSelection;
        private bool _isFormatPanelVisible;
        private bool _isPaperAndOrientationEnabled;
        private bool _isReportTitleEnabled;
        private bool _isRoster;
        private bool _isPostCard;
        private bool _isLogoCard;

        private BindingList<ReportTypeDto> _reportTypeList;
        private ReportTypeDto _selectedReportType;

        private BindingList<ReportFormatDto> _reportFormatList;
        private ReportFormatDto _selectedReportFormat;
        private string _formatDetailText;

        private BindingList<ReportPaperKindDto> _paperKindList;
        private ReportPaperKindDto _selectedPaperKind;
        private string _paperKindDisplay = string.Empty;

        private BindingList<ReportDataTypeDto> _reportWorkspaceTypeList;
        private ReportDataTypeDto _selectedReportWorkspaceType;

        private BindingList<ReportOrientationDto> _reportOrientationList;
        private ReportOrientationDto _selectedReportOrientation;
        private string _orientationDisplay = string.Empty;

        private BindingList<ReportRosterLayoutDto> _rosterLayoutList;
        private ReportRosterLayoutDto _selectedRosterLayout;

        /// <summary>
        /// Postcard option, mirrored into RecordToEdit.OptionSet as "Y" or "N".
        /// </summary>
        private bool _optionSetShowReturnAddress;
        /// <summary>
        /// Logo chosen in ChooseLogo. It is held here until SaveChanges stores or deletes it, and
        /// Reset clears it when the record changes.
        /// </summary>
        private BlobDataDto _reportLogoData;

        #region Constructor

        public UdfReportListChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        { 
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Computed rather than stored, so RecordToEditChanged raises its change notification by
        /// hand. It is true when RecordToEdit is null or not yet linked to the database.
        /// </summary>
        public bool IsWorkspaceTypeEnabled => !(RecordToEdit?.IsLinkedToDatabase ?? false);

        public bool IsFormatPanelVisible
        {
            get => _isFormatPanelVisible;
            set => SetValue(ref _isFormatPanelVisible, value);
        }

        public bool IsPaperAndOrientationEnabled
        {
            get => _isPaperAndOrientationEnabled;
            set => SetValue(ref _isPaperAndOrientationEnabled, value);
        }

        public bool IsReportTitleEnabled
        {
            get => _isReportTitleEnabled;
            set => SetValue(ref _isReportTitleEnabled, value);
        }

        public bool IsRoster
        {
            get => _isRoster;
            set => SetValue(ref _isRoster, value);
        }

        public bool IsPostCard
        {
            get => _isPostCard;
            set => SetValue(ref _isPostCard, value);
        }

        public bool IsLogoCard
        {
            get => _isLogoCard;
            set => SetValue(ref _isLogoCard, value);
        }

        /// <summary>
        /// Raised by HandleReportTypeChange only for formatted label types, and carries the
        /// selected type's DataValueProperty.
        /// </summary>
        public event EventHandler<ReportTypeChangedEventArgs> OnReportTypeChanged;

        public BindingList<ReportTypeDto> ReportTypeList
        {
            get => _reportTypeList;
            set => SetValue(ref _reportTypeList, value);
        }

        public ReportTypeDto SelectedReportType
        {
            get => _selectedReportType;
            set
            {
                // SetValue returns false for an unchanged value, so reselecting the same type does
                // not reset anything.
                if (!SetValue(ref _selectedReportType, value)) return;

                // a report's form is not changeable - if the form is changed then reset everything
                if (IsInitializing == false)
                {
                    // While initializing, the handler is skipped here; SetListSelections runs it
                    // once at its end instead.
                    HandleReportTypeChange();
                }
            }
        }

        public BindingList<ReportFormatDto> ReportFormatList
        {
            get => _reportFormatList;
            set => SetValue(ref _reportFormatList, value);
        }

        public ReportFormatDto SelectedReportFormat
        {
            get => _selectedReportFormat;
            set
            {
                // Checked before SetValue, so an ignored assignment leaves the previous format
                // selected.
                if (_ignoreFormatSelection) return;
                if (!SetValue(ref _selectedReportFormat, value)) return;

                if (value != null)
                {
                    RecordToEdit.FormatId = value.FormatId;
                    // Example: ColumnCount 3, RowCount 10 and AdditionalDescription "x" give "3
                    // Across, 10 Down x"; an empty description leaves a trailing space.
                    FormatDetailText = $"{value.ColumnCount} Across, {value.RowCount} Down {value.AdditionalDescription}";
                    // Runs after FormatId is stored, so the orientation, paper kind and margins
                    // follow the new format.
                    HandleFormatChange();
                }
                else
                {
                    // Clearing the selection leaves RecordToEdit.FormatId as it was;
                    // ClearReportFormat is what zeroes it.
                    FormatDetailText = string.Empty;
                }
            }
        }

        public string FormatDetailText
        {
            get => _formatDetailText;
            set => SetValue(ref _formatDetailText, value);
        }

        public BindingList<ReportPaperKindDto> PaperKindList
        {
            get => _paperKindList;
            set => SetValue(ref _paperKindList, value);
        }

        public ReportPaperKindDto SelectedPaperKind
        {
            get => _selectedPaperKind;
            set
            {
                if (!SetValue(ref _selectedPaperKind, value)) return;

                // Also runs for null, which HandlePaperKindChange ignores, so Reset does not touch
                // the record's paper kind.
                HandlePaperKindChange();
            }
        }

        public string PaperKindDisplay
        {
            get => _paperKindDisplay;
            set => SetValue(ref _paperKindDisplay, value);
        }

        public BindingList<ReportDataTypeDto> ReportWorkspaceTypeList
        {
            get => _reportWorkspaceTypeList;
            set => SetValue(ref _reportWorkspaceTypeList, value);
        }

        public ReportDataTypeDto SelectedReportWorkspaceType
        {
            get => _selectedReportWorkspaceType;
            set
            {
                if (!SetValue(ref _selectedReportWorkspaceType, value)) return;

                if (value != null)
                {
                    // A null selection leaves WorkspaceTypeId on the record unchanged.
                    RecordToEdit.WorkspaceTypeId = value.DataValueProperty;
                }
            }
        }

        public BindingList<ReportOrientationDto> ReportOrientationList
        {
            get => _reportOrientationList;
            set => SetValue(ref _reportOrientationList, value);
        }

        public ReportOrientationDto SelectedReportOrientation
        {
            get => _selectedReportOrientation;
            set
            {
                if (!SetValue(ref _selectedReportOrientation, value)) return;

                if (value != null)
                {
                    // Stored as the list's code string; HandleFormatChange picks the entry by the
                    // codes "L" and "P".
                    RecordToEdit.Orientation = value.DataValueProperty;
                    OrientationDisplay = value.DisplayValueProperty;
                }
            }
        }

        public string OrientationDisplay
        {
            get => _orientationDisplay;
            set => SetValue(ref _orientationDisplay, value);
        }

        public BindingList<ReportRosterLayoutDto> RosterLayoutList
        {
            get => _rosterLayoutList;
            set => SetValue(ref _rosterLayoutList, value);
        }

        public ReportRosterLayoutDto SelectedRosterLayout
        {
            get => _selectedRosterLayout;
            set
            {
                if (!SetValue(ref _selectedRosterLayout, value)) return;

                if (value != null)
                {
                    // OptionSet is shared by report type: roster layout code, postcard "Y"/"N", or
                    // the logo blob id for logo cards.
                    RecordToEdit.OptionSet = value.DataValueProperty;
                }
            }
        }

        public bool OptionSetShowReturnAddress
        {
            get => _optionSetShowReturnAddress;
            set
            {
                if (!SetValue(ref _optionSetShowReturnAddress, value)) return;

                // Written even when set from ParsePostCardOptionSet, which has already stored the
                // same value.
                RecordToEdit.OptionSet = value ? "Y" : "N";
            }
        }

        #endregion Properties

        #region Form Events

        protected override IResult OnInitialize(params object[] args)
        {
            // Lists are loaded before the subscription below, so RecordToEditChanged can select
            // from them.
            IResult result = SetupLists();

            if (result.IsError)
            {
                return result;
            }

            // After initialization, each change of RecordToEdit runs RecordToEditChanged.
            OnRecordToEditChanged += (e, p) => { RecordToEditChanged(); };

            return new Ok();
        }

        #endregion Form Events

        #region Base Override Methods

        public override bool SaveChanges()
        {
            if (IsSaveAllowed == false)
                return false;

            // Can cancel the save, or turn IsActive off and let it continue; see
            // ValidateLineWidths.
            if (!ValidateLineWidths()) return false;

            using (var _ = new CursorWait())
            {
                IResult result = new Ok();

                // Logo cards store their blob first because its id is written into OptionSet
                // before the report itself is updated.
                if (SelectedReportType.DataValueProperty == (int)UdfReportTypesEnum.LogoCard)
                {
                    result = BuildLogoCardOptionSet();
                }

                // A failed logo store returns before the report or any column is written.
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }

                // Reset any returned True flags
                RecordToEdit.OptionSetModified = false;

                // Update User Report
                result = DataSvc.Update(RecordToEdit);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }

                // Taken after the report update; columns still holding 0 receive this id below.
                int udfReportId = RecordToEdit.ReportId;

                // Update User Report Columns
                var columns = RecordToEdit.ColumnList.Where(p => p.IsDirty || p.IsDeleted || p.IsColumnOrderChanged);

                // The query is lazy and covers only dirty, deleted or reordered columns; untouched
                // columns are not sent.
                foreach (UserReportColumnDto column in columns)
                {
                    if (column.IsColumnOrderChanged)
                    {
                        // A column that was only reordered is marked dirty so Update writes its
                        // new order, and its flag is cleared so the next save skips it.
                        column.SetDirty();

                        // reset flag
                        column.IsColumnOrderChanged = false;
                    }

                    if (column.UdfReportId == 0)
                        column.UdfReportId = udfReportId;

                    // Deleted columns are removed and the others updated. The first failure stops
                    // the loop, while the report and any columns already written stay written.
                    result = column.IsDeleted ? DataSvc.Delete(column) : DataSvc.Update(column);
                    if (result.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(result);
                        return false;
                    }
                }
            }

            // Reset the edit mode
            IsEditMode = false;

            // Notify parent of save completion
            Messenger.Default.Send(new UserReportModifiedMessage(RecordToEdit));
            
            // Reached only when every write succeeded; each early return leaves IsEditMode and the
            // parent unnotified.
            NotifySaveComplete();

            return true;
        }

        /// <summary>
        /// Nulling the selections changes no record field, because each setter or handler ignores
        /// null. Roster layout and the return-address flag are not reset here.
        /// </summary>
        protected override void Reset()
        {
            SelectedReportOrientation = null;
            SelectedPaperKind = null;
            SelectedReportFormat = null;
            SelectedReportType = null;
            SelectedReportWorkspaceType = null;
            _reportLogoData = null;
        }

        #endregion Base Override Methods

        #region Button Events

        public void OpenColumnList()
        {
            var viewData = new ViewDataTDto<UserReportDto>(RecordToEdit);
            // The change check below runs after this call returns, so it sees any edits the
            // columns view made.
            ViewSvc.OpenDialogWithParm("UdfReportColumnsView", viewData, ParentForm);

            // Set dirty so they can consider the report changed until saved
            if (RecordToEdit.ColumnList.FirstOrDefault(p => p.IsDirty || p.IsDeleted || p.IsColumnOrderChanged) != null)
            {
                // Unlike the preview check, deleted columns also count as a change here.
                RecordToEdit.SetDirty();
            }
        }

        public void OpenPreview()
        {
            // A null ColumnList, or one whose columns are all deleted, shows a message and opens
            // no preview.
            if (RecordToEdit.ColumnList?.FirstOrDefault(p => p.IsDeleted == false) == null)
            {
                Messenger.Default.Send(new NotificationOkMessage("No fields have been added to the column list yet. Nothing to preview."));
                return;
            }

            var viewData = new ViewDataTDto<UserReportDto>(RecordToEdit);
            ViewSvc.OpenDialogWithParm("UdfReportPreviewView", viewData, ParentForm);

            // Set dirty so they can consider the report changed until saved
            if (RecordToEdit.ColumnList.FirstOrDefault(p => p.IsDirty || p.IsColumnOrderChanged) != null)
            {
                RecordToEdit.SetDirty();
            }
        }

        public void ChooseLogo()
        {
            var viewData = new ViewDataUdfLogoDto(RecordToEdit, _reportLogoData);
            ViewSvc.OpenDialogWithParm("UdfReportLogoView", viewData, ParentForm);

            // Whatever the dialog left is kept for SaveChanges; a DTO with null BlobData later
            // means removing the logo.
            _reportLogoData = viewData.LogoDataDto;
        }

        #endregion Button Events

        #region Base Overrides Methods

        protected override IResult SetupLists()
        {
            ReportTypeList = DataSvc.GetCollection<ReportTypeDto>();
            // Formats are fetched with argument 0. SetListSelections falls back to the first entry
            // of this list, and First throws if the list is empty.
            ReportFormatList = DataSvc.GetCollection<ReportFormatDto>(0);
            PaperKindList = DataSvc.GetCollection<ReportPaperKindDto>();

            ReportWorkspaceTypeList = DataSvc.GetCollection<ReportDataTypeDto>();

            ReportOrientationList = DataSvc.GetCollection<ReportOrientationDto>();

            RosterLayoutList = DataSvc.GetCollection<ReportRosterLayoutDto>();

            // This override always returns Ok, so the error branch in OnInitialize is never taken
            // through it.
            return new Ok();
        }

        /// <summary>
        /// Copies the record's stored values into the dropdown selections. Label types get a
        /// format, other types get paper kind and orientation, and every type gets a workspace
        /// type.
        /// </summary>
        protected override void SetListSelections()
        {
            if (RecordToEdit == null)
                return;

            SelectedReportType = DropDownSvc.GetSystemListRecordOrDefault<ReportTypeDto>(RecordToEdit.ReportTypeId, ReportTypeList);

            // either set format or paper kind up
            if (ReportHelper.GetIsFormattedLabelReportType(RecordToEdit.ReportTypeId))
            {
                // A FormatId of 0 or less means no format is stored.
                if (RecordToEdit.FormatId > 0)
                {
                    SelectedReportFormat = ReportFormatList.FirstOrDefault(p => p.FormatId == RecordToEdit.FormatId);
                }

                // it's possible that the format record is no longer active in the database, so just default one
                if (SelectedReportFormat == null)
                {
                    // The fallback goes through the setter, so it writes its FormatId to the
                    // record and applies its orientation, paper kind and margins.
                    SelectedReportFormat = ReportFormatList.First();
                }
            }
            else
            {
                // Non-label types read paper kind and orientation from the record's code strings.
                SelectedPaperKind = DropDownSvc.GetComboBoxStringListRecordOrDefault<ReportPaperKindDto>(RecordToEdit.PaperKind, PaperKindList);
                SelectedReportOrientation = DropDownSvc.GetComboBoxStringListRecordOrDefault<ReportOrientationDto>(RecordToEdit.Orientation, ReportOrientationList);

                if (RecordToEdit.ReportTypeId == (int)UdfReportTypesEnum.Roster)
                {
                    ParseRosterOptionSet();
                }
            }
            // Set after the type-specific branch; a null result leaves WorkspaceTypeId unchanged.
            SelectedReportWorkspaceType = DropDownSvc.GetSystemListRecordOrDefault<ReportDataTypeDto>(RecordToEdit.WorkspaceTypeId, ReportWorkspaceTypeList);

            HandleReportTypeChange();  // since we change the report format prior to this point, the reset trickles across without this
        }

        #endregion Base Overrides Methods

        #region Get Selections

        private void RecordToEditChanged()
        {
            // May be a new edit or different record
            Reset();

            if (RecordToEdit == null)
                return;

            // Columns must be loaded before the selections below, because the List type path and
            // width validation read ColumnList.
            SetupColumnList();

            // Only postcard and roster option sets are parsed here; other types leave OptionSet as
            // loaded.
            switch (RecordToEdit.ReportTypeId)
            {
                case (int)UdfReportTypesEnum.PostCard:
                    ParsePostCardOptionSet();
                    break;

                case (int)UdfReportTypesEnum.Roster:
                    ParseRosterOptionSet();
                    break;
            }

            // put guidance in for new records
            if (RecordToEdit.IsLinkedToDatabase == false && RecordToEdit.ReportTypeId == 0)
            {
                // Only an unsaved record with no type yet gets defaults, before selections are
                // made from it.
                SetDefaults();
            }

            SetListSelections();
            // IsWorkspaceTypeEnabled has no backing setter, so the view must be told to re-read
            // it.
            RaisePropertyChanged("IsWorkspaceTypeEnabled");

            // avoid screwing up new record sensing
            RecordToEdit.SetClean();
        }

        /// <summary>
        /// A brand new record has these set never be saved where they are empty strings or 0.
        /// Report format defaults IsActive to True right now.
        /// </summary>
        private void SetDefaults()
        {
            // The "in" and "LTR" values match the LTR case of HandlePaperKindChange, so selecting
            // that paper later converts no widths.
            RecordToEdit.IsActive = true;
            RecordToEdit.ReportTypeId = (int)UdfReportTypesEnum.List;
            RecordToEdit.WorkspaceTypeId = (int)WorkspaceTypeEnum.MemberReports;
            RecordToEdit.ReportTitle = string.Empty;
            RecordToEdit.FormatUnits = "in";
            RecordToEdit.PaperKind = "LTR";
            RecordToEdit.MarginTop = ReportHelper.DefaultMarginUs;
            RecordToEdit.MarginBottom = ReportHelper.DefaultMarginUs;
            RecordToEdit.MarginLeft = ReportHelper.DefaultMarginUs;
            RecordToEdit.MarginRight = ReportHelper.DefaultMarginUs;
        }

        #endregion Get Selections

        #region Property Changed Handlers

        /// <summary>
        /// Applies the selected type to the record and view flags. It writes the type id, clears
        /// the detail text, sets the title and format by type, and toggles the format panel against
        /// the paper and orientation controls.
        /// </summary>
        private void HandleReportTypeChange()
        {
            if (SelectedReportType == null)
                return;

            RecordToEdit.ReportTypeId = SelectedReportType.DataValueProperty;
            FormatDetailText = string.Empty;

            IsRoster = RecordToEdit.ReportTypeId == (int)UdfReportTypesEnum.Roster;
            IsPostCard = RecordToEdit.ReportTypeId == (int)UdfReportTypesEnum.PostCard;
            IsLogoCard = RecordToEdit.ReportTypeId == (int)UdfReportTypesEnum.LogoCard;

            switch (RecordToEdit.ReportTypeId)
            {
                case (int)UdfReportTypesEnum.Mail:
                case (int)UdfReportTypesEnum.Badge:
                case (int)UdfReportTypesEnum.Card:
                case (int)UdfReportTypesEnum.PostCard:
                case (int)UdfReportTypesEnum.LogoCard:
                    // Label-style types disable the title and store "(None)" in it.
                    IsReportTitleEnabled = false;
                    SetReportTitleNotApplicable();
                    break;

                case (int)UdfReportTypesEnum.List:
                    IsReportTitleEnabled = true;
                    // List clears FormatId and collapses every column onto line one.
                    ClearReportFormat();
                    MoveAllColumnsToLineOne();
                    break;

                case (int)UdfReportTypesEnum.Roster:
                    IsReportTitleEnabled = true;
                    ClearReportFormat();
                    if (SelectedRosterLayout == null)
                    {
                        // First throws if no layout has IsDefaultProperty; the setter writes the
                        // chosen layout code into OptionSet.
                        SelectedRosterLayout = RosterLayoutList.First(p => p.IsDefaultProperty);
                    }

                    break;

                default:
                    // Because SetListSelections calls this method, a record with any other type id
                    // makes RecordToEditChanged throw.
                    throw new UserReportException("Unknown report type selected.");
            }

            // ReportHelper decides which types are formatted labels; the format panel and the
            // paper/orientation controls are always opposite.
            var isFormattedLabelReportType = ReportHelper.GetIsFormattedLabelReportType(RecordToEdit.ReportTypeId);

            IsPaperAndOrientationEnabled = !isFormattedLabelReportType;
            IsFormatPanelVisible = isFormattedLabelReportType;

            if (isFormattedLabelReportType)
            {
                // Handlers of the event cannot change the format selection, since the setter drops
                // assignments while this flag is set.
                _ignoreFormatSelection = true;
                OnReportTypeChanged?.Invoke(this, new ReportTypeChangedEventArgs(SelectedReportType.DataValueProperty));
                _ignoreFormatSelection = false;
            }
        }

        /// <summary>
        /// Stores the paper code, then switches units and margins to that paper's defaults when the
        /// units differ.
        /// </summary>
        private void HandlePaperKindChange()
        {
            if (SelectedPaperKind == null)
                return;

            RecordToEdit.PaperKind = SelectedPaperKind.DataValueProperty;

            double marginNeeded;
            string unitNeeded;

            // add as needed:
            switch (SelectedPaperKind.DataValueProperty)
            {
                case "LTR": // US letter
                    unitNeeded = "in";
                    marginNeeded = ReportHelper.DefaultMarginUs;
                    break;

                case "A4": // Metric
                    unitNeeded = "mm";
                    marginNeeded = ReportHelper.DefaultMarginA4;
                    break;

                default:
                    // Any code other than "LTR" or "A4" throws after RecordToEdit.PaperKind has
                    // already been written.
                    throw new UserReportException("Unsupported Paper Kind selection.");
            }

            PaperKindDisplay = SelectedPaperKind.DisplayValueProperty;

            // When units already match, widths and margins stay as they are.
            if (RecordToEdit.FormatUnits.Equals(unitNeeded))
                return;

            // change to display upon paper type change    
            ConvertColumnMeasurements(RecordToEdit.FormatUnits, unitNeeded);
            RecordToEdit.FormatUnits = unitNeeded;
            // Overwrites any custom margins with the paper's default.
            ResetMargins(marginNeeded);
        }

        /// <summary>
        /// Order matters here. Setting the paper kind can convert units and reset margins to the
        /// paper default, and the last step then overwrites them with the format's own margins.
        /// </summary>
        private void HandleFormatChange()
        {
            if (SelectedReportFormat == null)
                return;

            // First throws if the orientation list lacks the "L" or "P" entry.
            SelectedReportOrientation = SelectedReportFormat.IsLandscape ? ReportOrientationList.First(p => p.DataValueProperty == "L") : ReportOrientationList.First(p => p.DataValueProperty == "P");

            // No matching paper gives null, which HandlePaperKindChange ignores, leaving the
            // record's paper kind as it was.
            SelectedPaperKind = PaperKindList.FirstOrDefault(p => p.DataValueProperty == SelectedReportFormat.PaperKind);

            // MarginTop is used for both top and bottom, and MarginSide for both left and right.
            ResetMargins(SelectedReportFormat.MarginTop, SelectedReportFormat.MarginTop, SelectedReportFormat.MarginSide, SelectedReportFormat.MarginSide);
        }

        #endregion Property Changed Handlers

        #region Supporting Methods

        /// <summary>
        /// Sets all four record margins to one value.
        /// </summary>
        private void ResetMargins(double commonMargin)
        {
            ResetMargins(commonMargin, commonMargin, commonMargin, commonMargin);
        }

        private void ResetMargins(double top, double bottom, double left, double right)
        {
            RecordToEdit.MarginTop = top;
            RecordToEdit.MarginBottom = bottom;
            RecordToEdit.MarginLeft = left;
            RecordToEdit.MarginRight = right;
        }

        /// <summary>
        /// Only "in" to "mm" and "mm" to "in" change anything; any other pair leaves the widths
        /// alone. All columns convert, including deleted and hidden ones.
        /// </summary>
        private void ConvertColumnMeasurements(string fromUnit, string toUnit)
        {
            switch (fromUnit)
            {
                // US Letter to A4
                case "in":
                    if (toUnit == "mm")
                        if (RecordToEdit.ColumnList.Any())
                        {
                            foreach (UserReportColumnDto column in RecordToEdit.ColumnList)
                            {
                                column.ColumnWidth = column.ColumnWidth.InchesToMillimeters();
                            }
                        }

                    break;

                // A4 to US Letter
                case "mm":
                    if (toUnit == "in")
                        if (RecordToEdit.ColumnList.Any())
                        {
                            foreach (UserReportColumnDto column in RecordToEdit.ColumnList)
                            {
                                column.ColumnWidth = column.ColumnWidth.MillimetersToInches();
                            }
                        }

                    break;
            }
        }

        private void ParseRosterOptionSet()
        {
            // The stored OptionSet code is looked up in the roster layout list; the setter writes
            // the result back to OptionSet.
            SelectedRosterLayout = DropDownSvc.GetComboBoxStringListRecordOrDefault<ReportRosterLayoutDto>(RecordToEdit.OptionSet, RosterLayoutList);
        }

        private void ParsePostCardOptionSet()
        {
            // A null or empty OptionSet becomes "N" first, so the comparison below never runs on
            // null.
            if (string.IsNullOrEmpty(RecordToEdit.OptionSet))
            {
                RecordToEdit.OptionSet = "N";
            }

            // Only an exact "Y" turns the option on.
            OptionSetShowReturnAddress = RecordToEdit.OptionSet.Equals("Y");
        }

        private void SetReportTitleNotApplicable()
        {
            // Placeholder title stored for types that do not use a title.
            RecordToEdit.ReportTitle = "(None)";
        }

        /// <summary>
        /// Certain report types don't use the format selection
        /// </summary>
        private void ClearReportFormat()
        {
            RecordToEdit.FormatId = 0;
        }

        private void SetupColumnList()
        {
            // An existing list is kept, so switching back to the same record object does not
            // reload columns or drop unsaved column edits.
            if (RecordToEdit == null || RecordToEdit.ColumnList != null)
                return;

            if (RecordToEdit.IsLinkedToDatabase)
            {
                // Saved reports load their columns by ReportId.
                RecordToEdit.ColumnList = DataSvc.GetCollection<UserReportColumnDto>(RecordToEdit.ReportId);
            }
            else
            {
                // new record
                RecordToEdit.ColumnList = new BindingList<UserReportColumnDto>();
            }
        }

        /// <summary>
        /// Stores the pending logo before the report save. No pending logo leaves OptionSet
        /// untouched. A logo with null BlobData is deleted if it has an id, and clears OptionSet.
        /// Otherwise the blob is updated and its id goes into OptionSet.
        /// </summary>
        private IResult BuildLogoCardOptionSet()
        {
            if (_reportLogoData != null)
            {
                // reset the optionset
                if (_reportLogoData.BlobData == null)
                {
                    // delete existing logo if editing an existing record
                    if (_reportLogoData.BlobDataId > 0)
                    {
                        // The result of this delete is not checked; OptionSet is cleared either
                        // way.
                        DataSvc.Delete(_reportLogoData);
                    }
                    RecordToEdit.OptionSet = null;
                }

                // something to update
                else
                {
                    IResult updateResult = DataSvc.Update(_reportLogoData);
                    if (updateResult.IsError)
                    {
                        return updateResult;
                    }
                    // always a new record - and stash its Id for future use on report
                    RecordToEdit.OptionSet = _reportLogoData.BlobDataId.ToString();
                }
            }

            return new Ok();
        }

        private void MoveAllColumnsToLineOne()
        {
            // The List report type assume it's all one big list so we need to get it to collapse with all on line one.
            if (!RecordToEdit.ColumnList.Any())
                return;

            // The maximum is taken over all columns, deleted ones included, so the moved columns
            // always sort after every existing order.
            int columnOrder = RecordToEdit.ColumnList.Max(p => p.ColumnOrder);
            foreach (UserReportColumnDto column in RecordToEdit.ColumnList
                                                               .Where(p => p.ColumnLevel > 1)
                                                               .OrderBy(p => p.ColumnLevel)
                                                               .ThenBy(p => p.ColumnOrder))
            {
                column.ColumnLevel = 1; // report command process only supports one level right now
                columnOrder++;
                column.ColumnOrder = columnOrder;
            }
        }

        /// <summary>
        /// Returns false to cancel the save. An active report with no columns asks the user.
        /// Otherwise each used line is compared against the usable design width, and the first
        /// overflowing line prompts.
        /// </summary>
        private bool ValidateLineWidths()
        {
            // Count includes deleted columns, so a report whose columns are all deleted does not
            // take this path.
            if (RecordToEdit.IsActive &&
                RecordToEdit.ColumnList.Count == 0)
            {
                // Declining cancels the save. Accepting deactivates the report and saves it
                // without checking widths.
                if (!InputSvc.ReportHasNoColumns())
                    return false;

                // Turn off saving an active report with no columns
                RecordToEdit.IsActive = false;
                return true;
            }

            // The format is fetched by FormatId for every type, and both the available width and
            // the unit conversion below use it.
            ReportFormatDto reportFormat = DataSvc.Get<ReportFormatDto>(RecordToEdit.FormatId);
            int widthAvailable = ReportHelper.GetUsableDesignWidthPx(RecordToEdit, reportFormat);
            // With no columns, DefaultIfEmpty(0) gives 0 lines, so the loop does not run.
            int linesUsed = RecordToEdit.ColumnList.Select(p => p.ColumnLevel).DefaultIfEmpty(0).Max();

            for (int lineNbr = 1; lineNbr < linesUsed + 1; lineNbr++)
            {
                // Only visible, non-deleted columns on this line count; their summed width is
                // converted to pixels using the format's units.
                var widthAssigned = ReportHelper.ConvertColumnWidthToPixels(RecordToEdit.ColumnList.Where(p => p.ColumnLevel == lineNbr).Where(p => p.IsDeleted == false && p.IsHideColumn == false).Sum(p => p.ColumnWidth), reportFormat.FormatUnits);
                if (widthAssigned <= widthAvailable) 
                    continue;

                // Answering yes opens the preview and cancels the save. Answering no leaves the
                // loop at once, so later lines go unchecked and the save proceeds.
                if (InputSvc.UserReportColumnWidthExceedsSpace(lineNbr))
                {
                    OpenPreview();
                    return false;
                }

                break;
            }

            return true;
        }

        #endregion Supporting Methods
    }
}
