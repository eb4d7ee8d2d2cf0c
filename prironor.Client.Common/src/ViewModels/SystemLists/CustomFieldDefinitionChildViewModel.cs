/*
 * Edits one custom field definition record. The selected column data type narrows the criteria
 * types on offer, and the selected criteria type decides whether the default value is typed in or
 * taken from an option list. Property setters write through to RecordToEdit unless IsInitializing
 * is set. The loaders set that flag so that values read from the record are not written back in a
 * different form. Shared state is _currentColumnDataType and _optionList. Saving runs the
 * duplicate, truncation and option list checks in that order, then updates the definition, then
 * writes the changed option entries.
 */
using prironor.Client.Common.Helpers;
using prironor.Enum;
using prironor.DataAccess.DataCommands;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace prironor.Client.Common.ViewModels.SystemLists
{ 
    /// <summary>
    /// Binds the definition being edited, held as RecordToEdit by the base class, to typed default
    /// value properties and to the two drop-down selections, and keeps the dependent visibility
    /// flags refreshed.
    /// </summary>
    public class CustomFieldDefinitionChildViewModel : MtSystemListChildViewModel<CustomFieldDefinitionDto>
    {
        /// <summary>
        /// Stamped onto new records as RecordUsageId in SetupRecord.
        /// </summary>
        private readonly RecordUsageTypeEnum _recordUsageType;
        private BindingList<CustomFieldDataTypeDto> _fieldDataTypeList;
        private CustomFieldDataTypeDto _selectedFieldDataType;
        private BindingList<CustomFieldCriteriaTypeDto> _fieldCriteriaTypeList;
        private CustomFieldCriteriaTypeDto _selectedFieldCriteriaType;
        /// <summary>
        /// The typed default fields each mirror RecordToEdit.DefaultValue in one form. Only the one
        /// that matches the current data type is kept in step.
        /// </summary>
        private decimal? _defaultNumber;
        private string _defaultText;
        private DateTime? _defaultDate;
        private bool _defaultToggle;
        /// <summary>
        /// Null until SetupRecord runs: a new record gets an empty list, and an existing one loads
        /// its entries by CustomFieldColumnId. Entries are flagged IsDeleted rather than removed,
        /// so SaveOptionList can delete them.
        /// </summary>
        private BindingList<CustomFieldOptionListDto> _optionList;
        /// <summary>
        /// Set by the SelectedFieldDataType setter and by SetupRecord. It drives the criteria list
        /// swap, the parsing of default values and the truncation check.
        /// </summary>
        private ColumnDataType _currentColumnDataType;

        // Criteria Type related stuff
        BindingList<CustomFieldCriteriaTypeDto> _masterFieldCriteriaTypeList;
        /// <summary>
        /// Each per-type subset is built once by SetupLists from the master list and then reused
        /// whenever the data type changes.
        /// </summary>
        BindingList<CustomFieldCriteriaTypeDto> _textCriteriaTypes;
        BindingList<CustomFieldCriteriaTypeDto> _decimalCriteriaTypes;
        BindingList<CustomFieldCriteriaTypeDto> _numberCriteriaTypes;
        BindingList<CustomFieldCriteriaTypeDto> _currencyCriteriaTypes;
        BindingList<CustomFieldCriteriaTypeDto> _dateCriteriaTypes;


        /// <summary>
        /// Warning texts sent by CheckOptionListEntries; each one blocks the save.
        /// </summary>
        private const string LengthExceeded = "One or more list values exceed the size limit defined for this field. Please correct the list values.";
        private const string NoListOptions = "This field is defined as a list. Please create at least one list option.";
        private const string InvalidDataType = "One or more list values are not valid values for the type of data defined for this field. Please correct the list values.";

        //
        // Constructor - Events
        //________________________________________________________________
        public CustomFieldDefinitionChildViewModel(VmServicePkg svcPkg, RecordUsageTypeEnum recordUsageType) : base(svcPkg)
        {
            _recordUsageType = recordUsageType;
        }

        /// <summary>
        /// Raised with both current selections whenever the data type or the criteria type changes
        /// outside initialization.
        /// </summary>
        public event EventHandler<CustomFieldDefinitionChangedEventArgs> OnFieldDefinitionChanged;

        //
        // Properties
        //________________________________________________________________

        public bool IsActivitySearchToggleVisible => ApplicationService.IsProfessionalVersion;

        /// <summary>
        /// Uses != true so that a missing RecordToEdit or an unlinked definition both leave the
        /// data type editable.
        /// </summary>
        public bool IsColumnDataTypeEditable => RecordToEdit?.IsLinkedToDatabase != true;

        /// <summary>
        /// List criteria types make the default value come from the option marked IsDefault, so
        /// typing a default is disabled while the list button shows.
        /// </summary>
        public bool IsListButtonVisible => SelectedFieldCriteriaType?.IsList ?? false;

        public bool IsDefaultValueEditable => !IsListButtonVisible;

        /// <summary>
        /// Checkbox criteria force IsRequired to true in both the criteria setter and SaveChanges,
        /// so the required flag is locked for them.
        /// </summary>
        public bool IsRequiredEditable => SelectedFieldCriteriaType?.CriteriaTypeId != (int)CustomFieldCriteriaType.Checkbox;

        public bool IsLimitVisible
        {
            get
            {
                if (SelectedFieldDataType?.IsLengthAllowed == false)
                {
                    return false; // don't show limit for byte array and other binary data
                }

                // This getter has a side effect: reading it for a checkbox field forces
                // FieldSizeLimit to 1, which fits the single-character "Y"/"N" values written by
                // DefaultToggle.
                if (SelectedFieldCriteriaType != null && SelectedFieldCriteriaType.CriteriaTypeId == (int)CustomFieldCriteriaType.Checkbox)
                {
                    RecordToEdit.FieldSizeLimit = 1;
                    return false;
                }

                return true;
            }
        }

        public int MaxDataLengthAllowed
        {
            get
            {
                // Returns 0 whenever the limit is hidden, so a binary type or a checkbox never
                // offers a length. Otherwise it returns the data type's MaxFieldLength, or 0 when
                // no type is selected.
                if (!IsLimitVisible)
                {
                    return 0;
                }

                return SelectedFieldDataType?.MaxFieldLength ?? 0;
            }
        }

        public BindingList<CustomFieldDataTypeDto> FieldDataTypeList
        {
            get => _fieldDataTypeList;
            set => SetValue(ref _fieldDataTypeList, value, false, nameof(FieldDataTypeList));
        }

        public CustomFieldDataTypeDto SelectedFieldDataType
        {
            get => _selectedFieldDataType;
            set
            {
                // The value is stored even during initialization or when null, as Reset does, but
                // the record is only touched for a real user selection.
                SetValue(ref _selectedFieldDataType, value, false, nameof(SelectedFieldDataType));

                if (IsInitializing || value == null)
                {
                    return;
                }

                // A default kept from the old type may not parse under the new one, so all three
                // defaults are cleared. The setters run in order, so DefaultValue becomes "0",
                // then the date form, and finally "" from DefaultText.
                if (RecordToEdit.ColumnTypeId != value.DataTypeId)
                {
                    DefaultNumber = null;
                    DefaultDate = null;
                    DefaultText = null;
                }

                RecordToEdit.ColumnTypeId = value.DataTypeId;
                RecordToEdit.ColumnTypeName = value.DataTypeName;
                // An id with no matching enum value falls back to default(ColumnDataType), for
                // which RefreshFieldCriteriaList keeps the current criteria list.
                _currentColumnDataType = EnumHelper.GetEnumById<ColumnDataType>(value.DataTypeId, default(ColumnDataType));

                // Raised before the criteria list is refreshed, so it carries the previous
                // criteria selection. The refresh may then raise the event again through the
                // SelectedFieldCriteriaType setter.
                OnFieldDefinitionChanged?.Invoke(this, new CustomFieldDefinitionChangedEventArgs(value, SelectedFieldCriteriaType));
                RefreshFieldCriteriaList();
                RaisePropertyChanged(nameof(IsLimitVisible));
                RaisePropertyChanged(nameof(MaxDataLengthAllowed));
            }
        }

        public BindingList<CustomFieldCriteriaTypeDto> FieldCriteriaTypeList
        {
            get => _fieldCriteriaTypeList;
            set => SetValue(ref _fieldCriteriaTypeList, value, false, nameof(FieldCriteriaTypeList));
        }

        public CustomFieldCriteriaTypeDto SelectedFieldCriteriaType
        {
            get => _selectedFieldCriteriaType;
            set
            {
                SetValue(ref _selectedFieldCriteriaType, value, false, nameof(SelectedFieldCriteriaType));

                if (IsInitializing || value == null)
                {
                    return;
                }

                RecordToEdit.CriteriaTypeId = value.CriteriaTypeId;
                RecordToEdit.CriteriaTypeName = value.CriteriaTypeName;

                // A checkbox starts as "N" only when the record has no default yet, so an existing
                // "Y" survives a reselection.
                if (value.CriteriaTypeId == (int)CustomFieldCriteriaType.Checkbox) // Set default value to 'N'
                {
                    RecordToEdit.IsRequired = true;

                    if (string.IsNullOrEmpty(RecordToEdit.DefaultValue))
                    {
                        DefaultText = "N";
                    }
                }

                RaisePropertyChanged(nameof(IsListButtonVisible));
                RaisePropertyChanged(nameof(IsDefaultValueEditable));
                RaisePropertyChanged(nameof(IsLimitVisible));
                RaisePropertyChanged(nameof(IsRequiredEditable));
                OnFieldDefinitionChanged?.Invoke(this, new CustomFieldDefinitionChangedEventArgs(SelectedFieldDataType, value));
            }
        }
        public decimal? DefaultNumber
        {
            get => _defaultNumber;
            set
            {
                SetValue(ref _defaultNumber, value, false, nameof(DefaultNumber));
                if (!IsInitializing)
                {
                    // A cleared number is stored as "0", not as an empty string.
                    RecordToEdit.DefaultValue = value?.ToString() ?? "0";
                }
            }
        }

        public string DefaultText
        {
            get => _defaultText;
            set
            {
                SetValue(ref _defaultText, value, false, nameof(DefaultText));
                if (!IsInitializing)
                {
                    // A null text is stored as an empty string.
                    RecordToEdit.DefaultValue = value ?? string.Empty;
                }
            }
        }

        public DateTime? DefaultDate
        {
            get => _defaultDate;
            set
            {
                SetValue(ref _defaultDate, value, false, nameof(DefaultDate));
                if (!IsInitializing)
                {
                    RecordToEdit.DefaultValue = value.ToSqlDateString();
                }
            }
        }

        public bool DefaultToggle
        {
            get => _defaultToggle;
            set
            {
                SetValue(ref _defaultToggle, value, false, nameof(DefaultToggle));
                if (!IsInitializing)
                {
                    // Stored as "Y"/"N"; SetDefaultValuePropertyFromRecord reads back only an
                    // exact "Y" as true.
                    RecordToEdit.DefaultValue = value ? "Y" : "N";
                }
            }
        }

        //
        // The PRIMARY function for Initializing the View.  It is called automatically whenever a View is opened
        // and passed any args assigned when the View was opened.
        //________________________________________________________________
        protected override IResult OnInitialize(params object[] args)
        {
            // The lists must load before anything else, because SetupRecord and SetListSelections
            // look up entries in FieldDataTypeList.
            IResult result = SetupLists();

            if (result.IsError)
            {
                return result;
            }

            // Subscribed only after the lists load successfully; if SetupLists fails, its error is
            // returned and no handler is attached.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        //
        // OnSaveChanges - Called to save any unsaved changes whenever the Save button is clicked.  By default
        // OnSaveChanges just saves the active record.
        //________________________________________________________________
        public override bool SaveChanges()
        {
            // Each check stops the save and returns false. CheckOptionListEntries also changes
            // state: for a non-list field it marks every option deleted.
            if (!IsSaveAllowed)
            {
                return false;
            }

            if (!CheckForDuplicate())
            {
                return false;
            }

            if (!CheckForDataTruncation())
            {
                return false;
            }

            if (!CheckOptionListEntries())
            {
                return false;
            }
            // Re-applies the checkbox rule in case IsRequired was changed after the criteria type
            // was chosen.
            if (SelectedFieldCriteriaType.CriteriaTypeId == (int)CustomFieldCriteriaType.Checkbox)
            {
                RecordToEdit.IsRequired = true;
            }
            // Option entries are written only after the definition update succeeds, and each one
            // takes the definition's CustomFieldColumnId.
            IResult saveResult = DataSvc.Update( RecordToEdit);

            if (saveResult.IsOk)
            {
                saveResult = SaveOptionList();
            }

            // An error from either step goes to ExceptionSvc, and the view stays in edit mode.
            if (saveResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(saveResult);
                return false;
            }

            NotifySaveComplete();
            IsEditMode = false;

            return true;
        }
        /// <summary>
        /// Hands the live _optionList to the options dialog through the view data, then takes the
        /// default value from whichever entry is now marked IsDefault.
        /// </summary>
        public void ModifyOptionListValues()
        {
            ViewDataCustomFieldOptionsMaintDto viewData = new ViewDataCustomFieldOptionsMaintDto(RecordToEdit, SelectedFieldDataType,
                                                                                        SelectedFieldCriteriaType, _optionList);
            ViewSvc.OpenDialogWithParm("CustomFieldOptionsView", viewData, ParentForm);
            SetDefaultValuePropertyFromOptionsList();

            // Option edits alone do not dirty the definition, so it is marked dirty when any entry
            // was changed or deleted, letting the save go ahead.
            if (!RecordToEdit.IsDirty) // Ensure Definition is marked Dirty
            {
                if (_optionList.FirstOrDefault(p => p.IsDirty || p.IsDeleted) != null)
                {
                    RecordToEdit.SetDirty();
                }
            }
        }

        /// <summary>
        /// Both setters return early on null, so clearing the selections leaves RecordToEdit
        /// unchanged.
        /// </summary>
        protected override void Reset()
        {
            SelectedFieldCriteriaType = null;
            SelectedFieldDataType = null;
        }

        /// <summary>
        /// Loads the data types and the master criteria list and builds all five per-type subsets.
        /// Any exception is returned as a DbError instead of being thrown.
        /// </summary>
        protected override IResult SetupLists()
        {
            try
            {
                FieldDataTypeList = DataSvc.GetCollection<CustomFieldDataTypeDto>();
                _masterFieldCriteriaTypeList = DataSvc.GetCollection< CustomFieldCriteriaTypeDto>();

                SetupCriteriaTypeLists(ColumnDataType.String);
                SetupCriteriaTypeLists(ColumnDataType.Decimal);
                SetupCriteriaTypeLists(ColumnDataType.Number);
                SetupCriteriaTypeLists(ColumnDataType.Currency);
                SetupCriteriaTypeLists(ColumnDataType.Date);
            }
            catch (Exception ex)
            {
               return new DbError(ex);
            }

            return new Ok();
        }

        protected override void SetListSelections()
        {
            // Selecting the data type runs the full setter chain, which refreshes the criteria
            // list and reselects the record's criteria type. Afterwards the typed defaults are
            // reloaded from the record.
            SelectedFieldDataType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.ColumnTypeId, FieldDataTypeList);
            SetDefaultValuePropertyFromRecord();
        }

        void RefreshFieldCriteriaList()
        {
            // While the flag is set, any SelectedFieldCriteriaType assignment made during the swap
            // only stores the value and leaves RecordToEdit alone.
            IsInitializing = true;

            switch (_currentColumnDataType)
            {
                case ColumnDataType.String:
                    FieldCriteriaTypeList = _textCriteriaTypes;
                    break;
                case ColumnDataType.Decimal:
                    FieldCriteriaTypeList = _decimalCriteriaTypes;
                    break;
                case ColumnDataType.Number:
                    FieldCriteriaTypeList = _numberCriteriaTypes;
                    break;
                case ColumnDataType.Date:
                    FieldCriteriaTypeList = _dateCriteriaTypes;
                    break;
                case ColumnDataType.Currency:
                    FieldCriteriaTypeList = _currencyCriteriaTypes;
                    break;
                case default(ColumnDataType):
                    break;
                default:
                    throw new ArgumentException($"{_currentColumnDataType} is not an expected custom field type.");
            }

            IsInitializing = false;

            // After the flag is cleared, the entry matching the record's CriteriaTypeId is
            // selected through the normal setter, so RecordToEdit and the dependent flags update.
            if (FieldCriteriaTypeList.Any())
            {
                SelectedFieldCriteriaType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.CriteriaTypeId, FieldCriteriaTypeList);
            }
        }

        protected override void SetupRecord(bool isNew)
        {
            if (isNew)
            {
                // New records start with an empty option list and, when the Text data type exists,
                // with text criteria, that type's maximum length, and queryable, reportable and
                // nullable settings.
                _optionList = new BindingList<CustomFieldOptionListDto>();
                CustomFieldDataTypeDto defaultType = FieldDataTypeList.FirstOrDefault(p => p.DataTypeId == (int)ColumnDataType.Text);
                if (defaultType != null)
                {
                    RecordToEdit.ColumnTypeId = defaultType.DataTypeId;
                    RecordToEdit.CriteriaTypeId = (int)CustomFieldCriteriaType.Text;
                    RecordToEdit.FieldSizeLimit = defaultType.MaxFieldLength;
                    RecordToEdit.IsQueryable = true;
                    RecordToEdit.IsReportable = true;
                    RecordToEdit.IsAllowNull = true;
                    RecordToEdit.RecordUsageId = (int)_recordUsageType;
                    RecordToEdit.AppTypeId = ApplicationService.ApplicationId;
                }

                // New records go to the end of the list: existing sort orders 1, 2 and 5 give 6.
                // An empty list leaves SortOrder as it was.
                if (RecordList != null && RecordList.Any())
                {
                    int maxSortOrder = RecordList.Max(p => p.SortOrder);
                    RecordToEdit.SortOrder = maxSortOrder + 1;
                }
            }
            else // must be an existing record.  Need to load the option list if it exists, and as well as set DefaultValue properties.
            {
                _optionList = DataSvc.GetCollection<CustomFieldOptionListDto>( RecordToEdit.CustomFieldColumnId);
                // Unlike the data type setter, this lookup passes no fallback value.
                _currentColumnDataType = EnumHelper.GetEnumById<ColumnDataType>(RecordToEdit.ColumnTypeId);
                SetDefaultValuePropertyFromRecord();
            }

            RaisePropertyChanged(nameof(IsColumnDataTypeEditable));
        }

        void SetDefaultValuePropertyFromRecord()
        {
            // With the flag set, the setters only fill their backing fields, so loading does not
            // rewrite DefaultValue in a normalized form.
            IsInitializing = true;

            switch (_currentColumnDataType)
            {
                case ColumnDataType.String:
                    if (RecordToEdit.CriteriaTypeId == (int)CustomFieldCriteriaType.Checkbox)
                    {
                        DefaultToggle = RecordToEdit.DefaultValue == "Y";
                    }
                    else
                    {
                        DefaultText = RecordToEdit.DefaultValue;
                    }
                    break;
                case ColumnDataType.Decimal:
                case ColumnDataType.Currency:
                    // A value that fails to parse leaves the property unchanged. For a Number
                    // field "12.5" fails int.TryParse, so DefaultNumber keeps its previous value.
                    if (decimal.TryParse(RecordToEdit.DefaultValue, out decimal decValue))
                    {
                        DefaultNumber = decValue;
                    }
                    break;
                case ColumnDataType.Number:
                    if (int.TryParse(RecordToEdit.DefaultValue, out int intValue))
                    {
                        DefaultNumber = intValue;
                    }
                    break;
                case ColumnDataType.Date:
                    if (DateTime.TryParse(RecordToEdit.DefaultValue, out DateTime dtValue))
                    {
                        DefaultDate = dtValue;
                    }
                    break;
                default:
                    throw new ArgumentException($"{_currentColumnDataType} is not an expected custom field type.");
            }

            IsInitializing = false;
        }

        /// <summary>
        /// Runs without IsInitializing, so each setter also writes DefaultValue back to the record.
        /// It uses the first entry that is marked default and not deleted, and changes nothing when
        /// no such entry exists.
        /// </summary>
        void SetDefaultValuePropertyFromOptionsList()
        {
            if (!_optionList.Any())
            {
                return;
            }

            CustomFieldOptionListDto defaultFieldOption = _optionList.FirstOrDefault(p => p.IsDefault && !p.IsDeleted);

            if (defaultFieldOption == null)
            {
                return;
            }

            switch (_currentColumnDataType)
            {
                case ColumnDataType.String:
                    DefaultText = defaultFieldOption.OptionValue;
                    break;
                case ColumnDataType.Decimal:
                case ColumnDataType.Currency:
                    // Tries the invariant culture first, then the current one. "1.5" parses
                    // invariantly, while "1,5" fails there, because NumberStyles.Float allows no
                    // group separators, and then parses in a comma-decimal culture as 1.5.
                    if (decimal.TryParse(defaultFieldOption.OptionValue, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal decValue)
                        || decimal.TryParse(defaultFieldOption.OptionValue, out decValue))
                    {
                        DefaultNumber = decValue;
                    }
                    else
                    {
                        // An unparsable default clears the number, which the setter stores as "0".
                        DefaultNumber = null;
                    }

                    break;
                case ColumnDataType.Number:
                    if (int.TryParse(defaultFieldOption.OptionValue, out int intValue))
                    {
                        DefaultNumber = intValue;
                    }
                    else
                    {
                        DefaultNumber = null;
                    }
                    break;
                case ColumnDataType.Date:
                    if (DateTime.TryParse(defaultFieldOption.OptionValue, out DateTime dtValue))
                    {
                        DefaultDate = dtValue;
                    }
                    else
                    {
                        DefaultDate = null;
                    }
                    break;
            }
        }

        /// <summary>
        /// Text fields allow Text, List, ListEditable and Checkbox criteria. Decimal, Number and
        /// Currency fields allow their own type plus both list types. Date fields allow only Date.
        /// </summary>
        void SetupCriteriaTypeLists(ColumnDataType dataTypeEnum)
        {
            switch (dataTypeEnum)
            {
                case ColumnDataType.String:
                    _textCriteriaTypes = new BindingList<CustomFieldCriteriaTypeDto>(_masterFieldCriteriaTypeList
                                                                                                .Where(p => p.CriteriaTypeId == (int)CustomFieldCriteriaType.Text ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.List ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.ListEditable ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.Checkbox).ToList());
                    break;
                case ColumnDataType.Decimal:
                    _decimalCriteriaTypes = new BindingList<CustomFieldCriteriaTypeDto>(_masterFieldCriteriaTypeList
                                                                                                .Where(p => p.CriteriaTypeId == (int)CustomFieldCriteriaType.Decimal ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.List ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.ListEditable).ToList());
                    break;
                case ColumnDataType.Number:
                    _numberCriteriaTypes = new BindingList<CustomFieldCriteriaTypeDto>(_masterFieldCriteriaTypeList
                                                                                                .Where(p => p.CriteriaTypeId == (int)CustomFieldCriteriaType.Number ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.List ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.ListEditable).ToList());
                    break;
                case ColumnDataType.Date:
                    _dateCriteriaTypes = new BindingList<CustomFieldCriteriaTypeDto>(_masterFieldCriteriaTypeList.Where(p => p.CriteriaTypeId == (int)CustomFieldCriteriaType.Date).ToList());
                    break;
                case ColumnDataType.Currency:
                    _currencyCriteriaTypes = new BindingList<CustomFieldCriteriaTypeDto>(_masterFieldCriteriaTypeList
                                                                                                .Where(p => p.CriteriaTypeId == (int)CustomFieldCriteriaType.Currency ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.List ||
                                                                                                            p.CriteriaTypeId == (int)CustomFieldCriteriaType.ListEditable).ToList());
                    break;
                default:
                    throw new ArgumentException($"{_currentColumnDataType} is not an expected custom field type.");
            }
        }

        IResult SaveOptionList()
        {
            // Only changed or deleted entries are written, in list order. The first error stops
            // the loop, and the entries already written stay saved.
            foreach (CustomFieldOptionListDto entry in _optionList.Where(p => p.IsDirty || p.IsDeleted))
            {
                entry.CustomColumnId = RecordToEdit.CustomFieldColumnId;
                IResult result = entry.IsDeleted ? DataSvc.Delete<CustomFieldOptionListDto>(entry) 
                                                 : DataSvc.Update<CustomFieldOptionListDto>(entry);

                if (result.IsError)
                {
                    return result;
                }
            }

            return new Ok();
        }

        bool CheckOptionListEntries()
        {
            // Switching a list field back to a plain criteria type marks every option deleted, so
            // the next SaveOptionList removes them.
            if (!SelectedFieldCriteriaType.IsList && _optionList != null)
            {
                foreach (CustomFieldOptionListDto option in _optionList)
                {
                    option.IsDeleted = true;
                }
               
                return true;  // Allow user to change back to TextBox after creating a list.
            }

            // A list field needs at least one option that is not deleted.
            if (_optionList == null || !_optionList.Any(p => !p.IsDeleted))
            {
                Messenger.Default.Send(new NotificationNoDataFound(NoListOptions));
                return false;
            }

            // Reads the type from the record's ColumnTypeId rather than from
            // _currentColumnDataType.
            ColumnDataType columnType = EnumHelper.GetEnumById<ColumnDataType>(RecordToEdit.ColumnTypeId, default(ColumnDataType));

            bool exceedsLength = false;
            bool invalidType = false;
            int columnLength = RecordToEdit.FieldSizeLimit;
            switch (columnType)
            {
                case ColumnDataType.String:
                    // Compares string length with FieldSizeLimit: with a limit of 10, an
                    // 11-character option fails.
                    exceedsLength = _optionList.FirstOrDefault(p => !p.IsDeleted && p.OptionValue.Length > columnLength) != null;
                    break;
                case ColumnDataType.Decimal:
                case ColumnDataType.Currency:
                    // Adds 0.99 to the helper's integer maximum to allow a fractional part. If the
                    // helper returns 999, then 999.99 passes and 1000 fails.
                    decimal maxNumber = CustomFieldMaintHelper.GetMaxNumberBasedOnFieldLength(columnLength) + 0.99m;
                    foreach(CustomFieldOptionListDto option in _optionList.Where(p => !p.IsDeleted))
                    {
                        if (!decimal.TryParse(option.OptionValue, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal decimalValue)
                            && !decimal.TryParse(option.OptionValue, out decimalValue))
                        {
                            invalidType = true;
                            break;
                        }

                        if (decimalValue > maxNumber)
                        {
                            exceedsLength = true;
                            break;
                        }
                    }
                    break;
                case ColumnDataType.Number:
                    int maxIntNumber = CustomFieldMaintHelper.GetMaxNumberBasedOnFieldLength(columnLength);
                    foreach (CustomFieldOptionListDto option in _optionList.Where(p => !p.IsDeleted))
                    {
                        if(!int.TryParse(option.OptionValue, out int intValue))
                        {
                            invalidType = true;
                            break;
                        }

                        if (intValue > maxIntNumber)
                        {
                            exceedsLength = true;
                            break;
                        }
                    }
                    break;
                case ColumnDataType.Date:
                    foreach (CustomFieldOptionListDto option in _optionList.Where(p => !p.IsDeleted))
                    {
                        if (!DateTime.TryParse(option.OptionValue, out DateTime _))
                        {
                            invalidType = true;
                            break;
                        }
                    }
                    break;
            }

            // Each loop stops at its first bad entry, so at most one of the two flags is set.
            if (exceedsLength)
            {
                Messenger.Default.Send(new NotificationWarningMessage(LengthExceeded));
                return false;
            }

            if (invalidType)
            {
                Messenger.Default.Send(new NotificationWarningMessage(InvalidDataType));
                return false;
            }

            // Update default value from the chosen default value
            SetDefaultValuePropertyFromOptionsList();
            // Reaching here means the options are valid, and the default value has just been
            // copied from the option marked default.
            return true;

        }

        bool CheckForDataTruncation()
        {
            // Only definitions already linked to a database column can lose data when resized.
            if (!RecordToEdit.IsLinkedToDatabase)
            {
                return true; // not a concern for a new definition
            }

            if (_currentColumnDataType == ColumnDataType.Date)
            {
                return true; // date is always 8, never truncated
            }

            // Asks the data service how many existing rows hold values that would not fit the new
            // size and type. Any count above 0 blocks the save with a warning naming the size.
            int fieldLength = RecordToEdit.FieldSizeLimit;
            IResult result = DataSvc.Command(new GetCustomFieldsWouldTruncateCommand(RecordToEdit.ColumnName, RecordToEdit.TableName,
                                                                                                fieldLength, _currentColumnDataType));

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // OkReturnValue is cast straight to int, so the command's result is read as that row
            // count.
            if ((int)result.OkReturnValue > 0)
            {
                Messenger.Default.Send(new NotificationWarningMessage($"The size of this field cannot be changed to {fieldLength} because one or more " +
                                                                       "existing records has data that would be too large."));
                return false;
            }

            return true;
        }
    }
}
