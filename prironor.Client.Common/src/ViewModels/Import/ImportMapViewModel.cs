/*
 * Lets the user match each column of a delimited import file to a target database column for the
 * chosen import type, then save those matches as a map file or load them back. Initialization, and
 * RefreshSettings, does four things in order: it reads the file's non-empty lines into numbered
 * rows, splits one row into source columns, builds a per-type target list from a master list that
 * is fetched once, and quietly loads a same-named ".map" file beside the import file if there is
 * one. Picking a source field selects its mapped target. Picking a target while not initializing
 * writes that target back onto the selected field. Mappings live on the source column objects and
 * carry over by column number when the user moves between rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.ViewModels.Import
{
    /// <summary>
    /// One settings object is shared by reference with the caller, and several setters write
    /// straight into it. The caller therefore sees StartImportRow and MapFilePath change at once.
    /// GetSettings only adds the source field list and the file rows.
    /// </summary>
    public class ImportMapViewModel : MtViewModelBase
    {
        #region declarations

        /// <summary>
        /// A map file holds a "TYPE:" line with the numeric import type and a "START:" line with
        /// the start row. After these comes one "columnNumber;targetColumnId" line per source
        /// column. For example, "TYPE:4", "START:2", "0;-1" sends column 0 to the Ignore entry.
        /// </summary>
        private const string MapImportTypePrefix = "TYPE:";
        private const string MapStartRowPrefix = "START:";

        private readonly IDirectoryService _directorySvc;
        private ImportGeneralSettingsDto _generalSettings;
        /// <summary>
        /// Holds the non-empty lines of the import file, numbered from 1 in read order.
        /// _totalSourceDataRows is their count.
        /// </summary>
        private List<ImportDataLineDto> _importFileData;
        private int _totalSourceDataRows;

        /// <summary>
        /// Path of the last map saved or loaded. It stays empty until one is.
        /// </summary>
        private string _selectedMapFile = string.Empty;
        /// <summary>
        /// Only SetTarget sets this, and only to true, so once anything is mapped it stays set for
        /// the life of the instance.
        /// </summary>
        private bool _isSomethingMapped;

        //Source field list variables
        private BindingList<ImportSourceColumnDto> _sourceFieldList;
        /// <summary>
        /// The single source field whose mapping the target list is showing. It is null when no
        /// row, or more than one row, is selected.
        /// </summary>
        private ImportSourceColumnDto _selectedSourceField;

        //Target field list variables
        private BindingList<ColumnDetailDto> _masterTargetColumnList;
        /// <summary>
        /// The per-type subset of the master list. The master list is fetched on first setup with
        /// an Ignore entry added (ColumnId -1), then reused on every refresh.
        /// </summary>
        private BindingList<ColumnDetailDto> _targetColumnList;
        private ColumnDetailDto _selectedTargetColumn;
        /// <summary>
        /// Kept at 2 or above by the StartImportRow setter.
        /// </summary>
        private int _startImportRow;
        #endregion

        #region constructor

        /// <summary>
        /// Nothing is read here; the file and lists load in OnInitialize.
        /// </summary>
        public ImportMapViewModel(VmServicePkg svcPkg, ImportGeneralSettingsDto importSettings, IDirectoryService directorySvc)
            : base(svcPkg)
        {
            _generalSettings = importSettings;
            _directorySvc = directorySvc;
        }
        #endregion

        #region bindable properties

        /// <summary>
        /// The Next button needs both a mapping and a finished initialization. IsSomethingMapped
        /// raises the change for it because this property is computed.
        /// </summary>
        public bool IsNextButtonEnabled => IsSomethingMapped && IsInitComplete;

        /// <summary>
        /// The 1-based RowId of the row currently split into SourceFieldList.
        /// </summary>
        public int CurrentSourceDataRow { get; private set; }

        /// <summary>
        /// With 5 rows at row 1, Previous is false and Next is true. At row 5 it is the other way
        /// round. A file with a single row disables both.
        /// </summary>
        public bool IsPreviousRowsAvailable => CurrentSourceDataRow > 1 && _totalSourceDataRows > 1;

        public bool IsNextRowsAvailable => _totalSourceDataRows > 1 && CurrentSourceDataRow < _totalSourceDataRows;

        public bool IsSomethingMapped
        {
            get => _isSomethingMapped;
            set
            {
                SetValue(ref _isSomethingMapped, value);
                // This property has no setter of its own, so its change has to be raised by hand.
                RaisePropertyChanged("IsNextButtonEnabled");
            }
        }

        public BindingList<ImportSourceColumnDto> SourceFieldList
        {
            get => _sourceFieldList;
            set => SetValue(ref _sourceFieldList, value);
        }

        public ImportSourceColumnDto SelectedSourceField
        {
            get => _selectedSourceField;
            set
            {
                SetValue(ref _selectedSourceField, value);
                // Also moves the target selection to this field's mapping. Outside initialization,
                // that selection runs SetTarget, which writes the same target back onto the field.
                SetSelectedTargetColumn();
            }
        }

        /// <summary>
        /// Null until ListSelectionChanged first runs. It may hold nulls for rows whose bound item
        /// is not an ImportSourceColumnDto.
        /// </summary>
        public List<ImportSourceColumnDto> SelectedSourceFields { get; private set; }

        public BindingList<ColumnDetailDto> TargetColumnList
        {
            get => _targetColumnList;
            set => SetValue(ref _targetColumnList, value);
        }

        public ColumnDetailDto SelectedTargetColumn
        {
            get => _selectedTargetColumn;
            set
            {
                // When SetValue reports no change, nothing is written back to the source field.
                if (!SetValue(ref _selectedTargetColumn, value))
                {
                    return;
                }

                // Selections made automatically by LoadDataRow and SetupLists during
                // initialization must not count as user mappings. If they did, they would also set
                // IsSomethingMapped.
                if (!IsInitializing)
                {
                    SetTarget(value);
                }
            }
        }

        public int StartImportRow
        {
            get => _startImportRow;
            set
            {
                // Row 1 holds the column names: a start row before the first data row (row 2),
                // unset or from a map without one, is taken as 2.
                if (value < 2)
                {
                    value = 2;
                }
                SetValue(ref _startImportRow, value);
                // Written through to the shared settings. For example, a value of 0 is stored as 2
                // in both places.
                _generalSettings.StartingImportRow = value;
            }
        }

        /// <summary>
        /// Setting the path also raises SelectedMapFileName and copies the path into the settings
        /// as MapFilePath.
        /// </summary>
        private string SelectedMapFile
        {
            get => _selectedMapFile;
            set
            {
                SetValue(ref _selectedMapFile, value);
                RaisePropertyChanged("SelectedMapFileName");
                _generalSettings.MapFilePath = value;
            }
        }


        /// <summary>
        /// Shows only the file name part for display. It is empty when no map has been saved or
        /// loaded.
        /// </summary>
        public string SelectedMapFileName
        {
            get
            {
                if (string.IsNullOrEmpty(_selectedMapFile))
                {
                    return string.Empty;
                }

                return Path.GetFileName(_selectedMapFile);
            }
        }


        #endregion

        #region overrides

        /// <summary>
        /// The args are not used. A missing or empty import file comes back as an AppError from
        /// LoadAndSetupData.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            return LoadAndSetupData();
        }



        #endregion

        #region methods

        /// <summary>
        /// Swaps in a new settings object and reloads the file and lists. The master column list is
        /// kept. Existing mappings carry into the reloaded row by column number, because
        /// SourceFieldList is not null at that point.
        /// </summary>
        public IResult RefreshSettings(ImportGeneralSettingsDto importSettings)
        {
            _generalSettings = importSettings;
            return LoadAndSetupData();
        }

        /// <summary>
        /// Does nothing unless exactly one source field is selected. A null target clears that
        /// field's mapping, yet still sets IsSomethingMapped.
        /// </summary>
        public void SetTarget(ColumnDetailDto targetColumn)
        {
            if (SelectedSourceField == null)
            {
                return;
            }

            SelectedSourceField.TargetColumnDetailDto = targetColumn;
            IsSomethingMapped = true;
        }

        /// <summary>
        /// Returns the same settings object the view model has been writing to, with references to
        /// the current source list and file rows attached.
        /// </summary>
        public ImportGeneralSettingsDto GetSettings()
        {
            _generalSettings.ImportSourceFieldList = SourceFieldList;
            _generalSettings.ImportFileData = _importFileData;
            return _generalSettings;
        }

        /// <summary>
        /// A request that points outside 1 to _totalSourceDataRows changes nothing, because
        /// LoadDataRow finds no row with that RowId. For example, Previous at row 1 asks for row 0.
        /// Mappings follow the new row by column number.
        /// </summary>
        public void ShowSourceRow(SourceRowRequest rowRequested)
        {
            SetBusyOn(false);
            try
            {
                switch (rowRequested)
                {
                    // Unknown values return at once; the finally block still clears the busy
                    // state.
                    default:
                        return;
                    case SourceRowRequest.First:
                        LoadDataRow(1);
                        return;
                    case SourceRowRequest.Previous:
                        LoadDataRow(CurrentSourceDataRow - 1);
                        return;
                    case SourceRowRequest.Next:
                        LoadDataRow(CurrentSourceDataRow + 1);
                        return;
                    case SourceRowRequest.Last:
                        LoadDataRow(_totalSourceDataRows);
                        return;
                }
            }
            finally
            {
                SetBusyOff();
            }

        }

        /// <summary>
        /// Rebuilds the multi-selection from the grid. Exactly one selected row becomes
        /// SelectedSourceField. Zero or several clear it, so a target picked then is not applied to
        /// anything.
        /// </summary>
        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            SelectedSourceFields = new List<ImportSourceColumnDto>();
            foreach (var row in selectedRows)
            {
                SelectedSourceFields.Add(row.DataBoundItem as ImportSourceColumnDto);
            }

            if (SelectedSourceFields.Count == 1)
            {
                SelectedSourceField = SelectedSourceFields[0];
            }
            else
            {
                SelectedSourceField = null;
            }
        }

        public void SaveMap()
        {
            // Unmapped columns are set to Ignore first, so every line written below has a ColumnId
            // to read.
            SetBlankSourceFieldsToIgnore();

            var currentFileName = !string.IsNullOrEmpty(SelectedMapFile) ? Path.GetFileName(SelectedMapFile) : string.Empty;
            // The current map's file name is offered as the default. A cancelled dialog returns an
            // empty path and nothing is written.
            var saveFile = _directorySvc.BrowseForFileSave("Save Map As", _directorySvc.ImportMapFilter,
                _directorySvc.GetLastImportDirectory(), currentFileName);
            if (string.IsNullOrEmpty(saveFile))
            {
                return;
            }

            SetBusyOn(false);

            // The import type is saved as its numeric id. ValidateMapList compares it on load and
            // rejects maps made for another type.
            var line = $"{MapImportTypePrefix}{_generalSettings.ImportType.DataValueProperty}";
            var buffer = new StringBuilder();
            buffer.AppendLine(line);

            line = $"{MapStartRowPrefix}{_generalSettings.StartingImportRow}";
            buffer.AppendLine(line);

            // One line per source column of the currently shown row, including ignored columns,
            // which are written with -1.
            foreach (var source in SourceFieldList)
            {
                var mapData = $"{source.ColumnNumber};{source.TargetColumnDetailDto.ColumnId}";
                buffer.AppendLine(mapData);
            }

            try
            {
                File.WriteAllText(saveFile, buffer.ToString());
                // The directory is remembered and the map becomes current only after the write
                // succeeds. Failures go to ExceptionSvc.
                _directorySvc.SetLastImportDirectory(Path.GetDirectoryName(saveFile));
                SelectedMapFile = saveFile;
                Messenger.Default.Send(new NotificationOkMessage("Map file saved to: " + saveFile));
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                SetBusyOff();
            }
        }

        public void OpenMap()
        {
            // GetMapFile has already sent a notification when it returns null.
            var mapFile = GetMapFile();
            if (mapFile == null)
            {
                return;
            }

            LoadMap(mapFile);
        }

        /// <summary>
        /// errorMsg is set for every listed type before the check runs, whatever the result, so
        /// callers should read it only when false comes back. Types not listed return true and
        /// leave errorMsg untouched. Each required column passes if any one source field is mapped
        /// to it.
        /// </summary>
        public bool CheckRequiredMappings(ref string errorMsg)
        {
            var importType = _generalSettings.ImportType.DataValueProperty.GetEnumById<ImportTypeEnum>();
            bool mapValid;
            switch (importType)
            {
                case ImportTypeEnum.MemberAdditionalAddress:
                    errorMsg = "The Member ID and Address Type must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.xlfk_Additional_ID) &&
                               CheckColumnMapped(ColumnDetailEnum.MemberAddressType);
                    break;
                case ImportTypeEnum.MemberAssociatedMembers:
                    errorMsg = "The Member ID and Associated Member ID must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.xlfk_Additional_ID) &&
                               CheckColumnMapped(ColumnDetailEnum.kln_Kalendar_ID);
                    break;
                case ImportTypeEnum.MemberFriendFamily:
                    errorMsg = "The Member ID must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.xlfk_Additional_ID);
                    break;
                case ImportTypeEnum.MemberAssignedItems:
                    errorMsg = "The Member ID, Item, and Category must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.xlfk_Additional_ID) &&
                               CheckColumnMapped(ColumnDetailEnum.MemberAssignedItemId) &&
                               CheckColumnMapped(ColumnDetailEnum.MemberAssignedCategoryId);
                    break;
                case ImportTypeEnum.MemberDues:
                    errorMsg = "The Member ID and Posting Type must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.xlfk_Additional_ID) &&
                               CheckColumnMapped(ColumnDetailEnum.PostingTypeId);
                    break;
                case ImportTypeEnum.MemberDonations:
                    errorMsg = "The Member ID and Posting Type must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.xlfk_Additional_ID) &&
                               CheckColumnMapped(ColumnDetailEnum.PostingTypeId);
                    break;
                case ImportTypeEnum.GroupAssignedItems:
                    errorMsg =
                        "The Group Name, Item, and Category must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.ccd_Code) &&
                               CheckColumnMapped(ColumnDetailEnum.GroupAssignedItemId) &&
                               CheckColumnMapped(ColumnDetailEnum.GroupAssignedCategoryId);
                    break;
                case ImportTypeEnum.GroupAssociatedMembers:
                    errorMsg =
                        "The Group Name and Member ID must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.ccd_Code) &&
                               CheckColumnMapped(ColumnDetailEnum.xlfk_Additional_ID);
                    break;
                case ImportTypeEnum.GroupDues:
                    errorMsg =
                        "The Group Name and Posting Type must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.ccd_Code) &&
                               CheckColumnMapped(ColumnDetailEnum.PostingTypeId);
                    break;
                case ImportTypeEnum.ActivityAttendance:
                    errorMsg = "The Activity Name and Member ID fields must be mapped in order to import this type of data.";
                    mapValid = CheckColumnMapped(ColumnDetailEnum.xlfk_Additional_ID) &&
                               CheckColumnMapped(ColumnDetailEnum.Activity);
                    break;
                default:
                    return true;
            }
            return mapValid;
        }

        #endregion

        #region privates

        /// <summary>
        /// Reads the file first and fails if it has no rows. It then loads row 1 and the lists
        /// under IsInitializing, so automatic selections are not taken as mappings. The default
        /// start row, the automatic map and the Ignore defaults follow after initialization ends. A
        /// SetupLists error returns before any of that runs, with busy state and IsInitializing
        /// still reset.
        /// </summary>
        private IResult LoadAndSetupData()
        {
            // A missing file, a read failure, or a file whose lines are all empty gives 0.
            if (ReadImportFile() == 0)
            {
                return new AppError("Import file is not valid or contains no data.");
            }

            IsInitializing = true;
            try
            {
                SetBusyOn(false);

                // Row 1 holds the column names, so the source fields first show those names.
                LoadDataRow(1);

                var setupResult = SetupLists();
                if (setupResult.IsError)
                {
                    return setupResult;
                }
            }
            finally
            {
                IsInitializing = false;
                SetBusyOff();
            }

            // The import starts at the first data row unless the user or a map chose another.
            if (_startImportRow < 2) StartImportRow = 2;

            // This runs after IsInitializing is cleared. A target selected while loading the map
            // therefore passes through SetTarget, which sets IsSomethingMapped.
            CheckForExistingMapFile();
            // Every column still without a target gets the Ignore entry.
            SetBlankSourceFieldsToIgnore();
            return new Ok();
        }

        /// <summary>
        /// Exceptions from the data service or the list setup come back as DbError rather than
        /// being thrown.
        /// </summary>
        private IResult SetupLists()
        {
            try
            {
                SetBusyOn(false);

                // load the target selections
                if (_masterTargetColumnList == null)
                {
                    // get master column list
                    _masterTargetColumnList = DataSvc.GetCollection<ColumnDetailDto>(0, ApplicationService.IsProfessionalVersion, 1);
                    // add ignore
                    _masterTargetColumnList.Add(new ColumnDetailDto
                    {
                        AreaId = -1,
                        AreaName = "All",
                        ColumnDisplayName = "[Ignore Field]",
                        ColumnId = -1,
                        ColumnName = "ignore"
                    });
                }

                // Rebuilt on each setup, because a refresh may change the import type.
                LoadAvailableTargetColumns();

                // Selects the first source field. Under IsInitializing this only updates the
                // target selection.
                SetListSelections();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }
            finally
            {
                SetBusyOff();
            }
            return new Ok();
        }

        private void SetListSelections()
        {
            // With no source fields the selection is left as it was.
            if (SourceFieldList.Any())
            {
                SelectedSourceField = SourceFieldList.FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns early before the target list exists, as on the first LoadDataRow call. The match
        /// is by ColumnId, so a mapping whose id is not in the current list gives a null selection.
        /// </summary>
        private void SetSelectedTargetColumn()
        {
            if (TargetColumnList == null || !TargetColumnList.Any())
            {
                return;
            }

            if (SelectedSourceField?.TargetColumnDetailDto != null)
            {
                var columnId = SelectedSourceField.TargetColumnDetailDto.ColumnId;
                SelectedTargetColumn = TargetColumnList.FirstOrDefault(p => p.ColumnId == columnId);
            }
            else
            {
                SelectedTargetColumn = null;
            }
        }

        /// <summary>
        /// Ignore is found by ColumnId -1 in the current target list. Columns that already have a
        /// target are left alone.
        /// </summary>
        private void SetBlankSourceFieldsToIgnore()
        {
            var ignoreTarget = TargetColumnList.FirstOrDefault(p => p.ColumnId == -1);
            foreach (var s in SourceFieldList)
            {
                if (s.TargetColumnDetailDto == null)
                {
                    s.TargetColumnDetailDto = ignoreTarget;
                }
            }
        }

        /// <summary>
        /// Returns the number of non-empty lines. RowIds count only kept lines, so the file lines
        /// "a", "", "b" become rows 1 and 2.
        /// </summary>
        private int ReadImportFile()
        {
            if (!File.Exists(_generalSettings.ImportFilePath))
            {
                return 0;
            }

            var currentFileLine = 0;
            // Replaced on each read, so a refresh drops the previous rows.
            _importFileData = new List<ImportDataLineDto>();

            IEnumerable<string> rows;
            try
            {
                SetBusyOn(false);
                rows = _generalSettings.ImportFilePath.ReadLinesWithEmbeddedReturns();
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                return 0;
            }
            finally
            {
                SetBusyOff();
            }

            try
            {
                SetBusyOn(false);
                // Empty lines are skipped before numbering, so they do not take a RowId.
                foreach (var line in rows.Where(p => !string.IsNullOrEmpty(p)))
                {
                    currentFileLine++;
                    _importFileData.Add(new ImportDataLineDto { RowId = currentFileLine, RowData = line });
                }

                _totalSourceDataRows = currentFileLine;
                RaisePropertyChanged("IsPreviousRowsAvailable");
                RaisePropertyChanged("IsNextRowsAvailable");
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                SetBusyOff();
            }

            return _totalSourceDataRows;
        }

        /// <summary>
        /// Splits one row into zero-based source columns using the settings delimiter.
        /// StringSplitOptions.None keeps empty fields, so numbering stays aligned: "a,,c" gives
        /// columns 0 "a", 1 "" and 2 "c". A RowId that does not exist leaves everything unchanged.
        /// </summary>
        private void LoadDataRow(int rowId)
        {
            var sep = _generalSettings.Delimiter;
            var fieldList = new List<ImportSourceColumnDto>();

            var lineDto = _importFileData.FirstOrDefault(p => p.RowId == rowId);
            if (lineDto == null)
            {
                return;
            }

            var tempColumnNumber = 0;

            var values = lineDto.RowData.Split(new[] { sep }, StringSplitOptions.None);
            foreach (var value in values)
            {
                var sourceCol = new ImportSourceColumnDto { ColumnNumber = tempColumnNumber, ColumnName = value };
                if (SourceFieldList != null)
                {
                    // Mappings are carried over from the previous list by column number. A column
                    // beyond the previous row's width starts unmapped.
                    var eCol = SourceFieldList.FirstOrDefault(p => p.ColumnNumber == tempColumnNumber);
                    if (eCol != null)
                    {
                        sourceCol.TargetColumnDetailDto = eCol.TargetColumnDetailDto;
                    }
                }
                fieldList.Add(sourceCol);

                tempColumnNumber++;
            }
            SourceFieldList = new BindingList<ImportSourceColumnDto>(fieldList);

            CurrentSourceDataRow = rowId;
            RaisePropertyChanged("IsPreviousRowsAvailable");
            RaisePropertyChanged("IsNextRowsAvailable");

            // Outside initialization, selecting the first field also runs SetTarget with that
            // field's own target, which can set IsSomethingMapped.
            if (SourceFieldList.Any())
            {
                SelectedSourceField = SourceFieldList.First();
            }
        }

        /// <summary>
        /// A cancelled dialog, which gives an empty path, is reported the same way as a path that
        /// no longer exists.
        /// </summary>
        private string GetMapFile()
        {
            var ofd = _directorySvc.BrowseForFileOpen("Choose Map", _directorySvc.ImportMapFilter,
                _directorySvc.GetLastImportDirectory());

            if (string.IsNullOrEmpty(ofd) || !File.Exists(ofd))
            {
                Messenger.Default.Send(new NotificationFileNotFound(ofd));
                return null;
            }

            return ofd;
        }

        /// <summary>
        /// isSilent only silences ValidateMapList. The empty-file and missing-mapping notifications
        /// are still sent.
        /// </summary>
        private void LoadMap(string mapFile, bool isSilent = false)
        {
            if (mapFile == null || !File.Exists(mapFile))
            {
                return;
            }

            var mapFileContents = File.ReadAllLines(mapFile).ToList();
            if (!mapFileContents.Any())
            {
                Messenger.Default.Send(new NotificationFileIsEmpty());
                return;
            }

            // Besides checking the type, this also sets StartImportRow from the map's START line.
            if (!ValidateMapList(mapFileContents, isSilent))
            {
                return;
            }

            var anyNotFound = false;
            // The TYPE and START lines fail the integer parse of their first part and are skipped,
            // as are other malformed lines. "3;12" maps column 3 to ColumnId 12 when both exist.
            // Columns the map does not name keep their current mapping.
            foreach (var item in mapFileContents)
            {
                var parts = item.Split(';');
                if (!int.TryParse(parts[0], out var colFrom) || !int.TryParse(parts[1], out var colTo))
                {
                    continue;
                }

                var colFromExists = false;
                var colTargetDbColumnExist = false;

                var source = SourceFieldList.FirstOrDefault(p => p.ColumnNumber == colFrom);
                if (source != null)
                {
                    // The lookup uses the per-type list, so a target not offered for this import
                    // type counts as not found and leaves the field's mapping as it was.
                    var targetDbColum = _targetColumnList.FirstOrDefault(p => p.ColumnId == colTo);
                    if (targetDbColum != null)
                    {
                        source.TargetColumnDetailDto = targetDbColum;
                        colTargetDbColumnExist = true;
                    }

                    colFromExists = true;
                }

                if (colFromExists && colTargetDbColumnExist)
                {
                    continue;
                }

                anyNotFound = true;
            }

            if (anyNotFound)
            {
                Messenger.Default.Send(new NotificationOkMessage("One or more mappings could not be recreated. Please review the field list for any missing mappings."));
            }

            // The map becomes current even when some lines could not be applied. The target
            // selection is then refreshed for the selected source field.
            SelectedMapFile = mapFile;
            SetSelectedTargetColumn();
        }

        /// <summary>
        /// Uses the first line starting with each prefix, wherever it sits. "START:5" gives 5. A
        /// missing START line gives int.TryParse(null), which fails and falls back to 2. "START:0"
        /// parses, and the StartImportRow setter then raises it to 2.
        /// </summary>
        private bool ValidateMapList(List<string> mapFileContents, bool isSilent = false)
        {
            var typeLine = mapFileContents.FirstOrDefault(p => p.StartsWith(MapImportTypePrefix));
            if (typeLine == null)
            {
                if (!isSilent)
                {
                    Messenger.Default.Send(new NotificationFileIsEmpty());
                }
                return false;
            }

            var mapTypeValid = int.TryParse(typeLine.Replace(MapImportTypePrefix, string.Empty), out var mapType);
            if (!mapTypeValid || mapType != _generalSettings.ImportType.DataValueProperty)
            {
                if (!isSilent)
                {
                    Messenger.Default.Send(new NotificationOkMessage("This map cannot be used with this type of data."));
                }
                return false;
            }

            var startImportLine = mapFileContents.FirstOrDefault(p => p.StartsWith(MapStartRowPrefix));
            var startImportRowValid = int.TryParse(startImportLine?.Replace(MapStartRowPrefix, string.Empty), out var startImportRow);

            // A missing or unreadable start row falls back to the first data row.
            StartImportRow = startImportRowValid ? startImportRow : 2;
            return true;
        }

        /// <summary>
        /// For "dir/members.csv" this looks for "dir/members.map" and loads it silently, so a map
        /// made for another type is skipped without messages. When the path has no directory part,
        /// the check is skipped.
        /// </summary>
        private void CheckForExistingMapFile()
        {
            var name = Path.GetFileNameWithoutExtension(_generalSettings.ImportFilePath) + ".map";
            var dir = Path.GetDirectoryName(_generalSettings.ImportFilePath);
            if (dir != null)
            {
                var mapName = Path.Combine(dir, name);
                if (File.Exists(mapName))
                {
                    LoadMap(mapName, true);
                }
            }
        }

        #endregion

        #region check mapping method

        /// <summary>
        /// Any one source column with the matching target is enough; several may share it.
        /// </summary>
        private bool CheckColumnMapped(ColumnDetailEnum column)
        {
            // Compares the enum's integer value with ColumnId. Source columns without a target do
            // not match.
            return SourceFieldList.FirstOrDefault(p => p.TargetColumnDetailDto?.ColumnId == (int)column) != null;
        }
        #endregion

        #region target lists

        /// <summary>
        /// Picks the filter for the import type. A type with no case here leaves the list empty,
        /// without even the Ignore entry.
        /// </summary>
        private void LoadAvailableTargetColumns()
        {
            var targetColumns = new List<ColumnDetailDto>();

            switch (_generalSettings.ImportType.DataValueProperty.GetEnumById<ImportTypeEnum>())
            {
                case ImportTypeEnum.MemberPrimaryDemographics:
                    targetColumns = GetMemberTargetColumns();
                    break;

                case ImportTypeEnum.MemberAdditionalAddress:
                    targetColumns = GetMemberAdditionalAddressTargetColumns();
                    break;

                case ImportTypeEnum.MemberAssignedItems:
                    targetColumns = GetMemberAssignedItemTargetColumns();
                    break;

                case ImportTypeEnum.MemberAssociatedMembers:
                    targetColumns = GetMemberAssociatedMembersTargetColumns();
                    break;

                case ImportTypeEnum.MemberFriendFamily:
                    targetColumns = GetMemberFriendFamilyTargetColumns();
                    break;

                case ImportTypeEnum.MemberDues:
                    targetColumns = GetMemberDuesTargetColumns();
                    break;

                case ImportTypeEnum.MemberDonations:
                    targetColumns = GetMemberDonationsTargetColumns();
                    break;

                case ImportTypeEnum.GroupPrimaryDemographics:
                    targetColumns = GetGroupTargetColumns();
                    break;

                case ImportTypeEnum.GroupAssignedItems:
                    targetColumns = GetGroupAssignedItemTargetColumns();
                    break;

                case ImportTypeEnum.GroupAssociatedMembers:
                    targetColumns = GetGroupAssociatedMembersTargetColumns();
                    break;

                case ImportTypeEnum.GroupDues:
                    targetColumns = GetGroupDuesTargetColumns();
                    break;
                case ImportTypeEnum.Activities:
                    targetColumns = GetActivitiesTargetColumns();
                    break;
                case ImportTypeEnum.ActivityAttendance:
                    targetColumns = GetActivityAttendanceTargetColumns();
                    break;
            }

            // A new BindingList is assigned each time, so bound controls see a replaced list.
            TargetColumnList = new BindingList<ColumnDetailDto>(targetColumns);
        }

        /// <summary>
        /// Each filter keeps area -1 for the Ignore entry plus the type's own areas. Results are
        /// sorted by display name, so "[Ignore Field]" sorts among the other names.
        /// </summary>
        private List<ColumnDetailDto> GetMemberTargetColumns()
        {
            var desiredAreas = new[] { -1, 30, 38, 37, 32 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        /// <summary>
        /// Adds single columns by ColumnId, whatever their area, to the area selection. Here
        /// ColumnId 29 is added to areas -1 and 38.
        /// </summary>
        private List<ColumnDetailDto> GetMemberAdditionalAddressTargetColumns()
        {
            var desiredAreas = new[] { -1, 38 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 29 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        private List<ColumnDetailDto> GetMemberAssignedItemTargetColumns()
        {
            var desiredAreas = new[] { -1, 34 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 29 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        private List<ColumnDetailDto> GetMemberAssociatedMembersTargetColumns()
        {
            var desiredAreas = new[] { -1, 33 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 29 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        private List<ColumnDetailDto> GetMemberFriendFamilyTargetColumns()
        {
            var desiredAreas = new[] { -1, 50 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 29 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        /// <summary>
        /// Uses the same areas as the member dues and donations filters, but adds ColumnId 1023
        /// instead of 29.
        /// </summary>
        private List<ColumnDetailDto> GetGroupDuesTargetColumns()
        {
            var desiredAreas = new[] { -1, 60 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 1023 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        private List<ColumnDetailDto> GetMemberDuesTargetColumns()
        {
            var desiredAreas = new[] { -1, 60 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 29 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        private List<ColumnDetailDto> GetMemberDonationsTargetColumns()
        {
            var desiredAreas = new[] { -1, 60 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 29 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        private List<ColumnDetailDto> GetGroupTargetColumns()
        {
            var desiredAreas = new[] { -1, 10, 16, 15 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        private List<ColumnDetailDto> GetGroupAssignedItemTargetColumns()
        {
            var desiredAreas = new[] { -1, 11 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 1023 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }

        private List<ColumnDetailDto> GetGroupAssociatedMembersTargetColumns()
        {
            // Adds two single columns, 1023 and 29, on top of areas -1 and 14.
            var desiredAreas = new[] { -1, 14 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 1023, 29 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }
        private List<ColumnDetailDto> GetActivitiesTargetColumns()
        {
            var desiredAreas = new[] { -1, 1, 3 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }
        private List<ColumnDetailDto> GetActivityAttendanceTargetColumns()
        {
            // Combines three areas with two single columns, 29 and 70.
            var desiredAreas = new[] { -1, 2, 60 };
            return _masterTargetColumnList
                .Where(p => desiredAreas.Contains(p.AreaId) || new[] { 29, 70 }.Contains(p.ColumnId))
                .OrderBy(p => p.ColumnDisplayName)
                .ToList();
        }
        #endregion

        #region enums

        /// <summary>
        /// Used by ShowSourceRow. Previous and Next are relative to CurrentSourceDataRow, while
        /// First and Last go to row 1 and the final row.
        /// </summary>
        public enum SourceRowRequest
        {
            First,
            Previous,
            Next,
            Last
        }
        #endregion
    }
}
