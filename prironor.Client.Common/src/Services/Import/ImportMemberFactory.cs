using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Exceptions;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using DTOs = prironor.Shared.DTOs.General;

namespace prironor.Client.Common.Services.Import
{
    /// <summary>
    /// Builds one member, address, private field and custom field record per imported row. It
    /// creates or updates each one and saves them in that order.
    /// </summary>
    [Export]
    public class ImportMemberFactory : ImportFactoryBase
    {
        private BindingList<ColumnDetailDto> _masterTargetColumnList;

        private int DisplayIdColumnNbr { get; set; } = -1;
        private int AddressTypeColumnNbr { get; set; } = -1;


        [ImportingConstructor]
        public ImportMemberFactory(IInputService inputSvc,
            IImportLookupService importLookupSvc,
            IImportLogHelper logHelper,
            IDataService dataSvc)
            : base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }

        private enum ProcessType
        {
            New,
            Update
        }

        #region Properties

        private MemberImportDto MemberData { get; set; }
        private AddressImportDto AddressData { get; set; }
        private PrivateFieldDataDto PrivateData { get; set; }
        private CustomFieldDataDto CustomData { get; set; }

        private DTOs.AddressDefaultsDto AddressDefaults { get; set; }

        private BindingList<DTOs.CustomFieldDefaultsDto> CustomFieldMetadataList { get; set; }

        #endregion


        protected override IResult InitializeMapper()
        {
            try
            {
                // If data columns contain fields that affect processing logic, store the column numbers - if not found -1 is left in place

                LogSvc.WriteLog("Checking for fields that can control processing...");

                // Check for fields which designate new records or updates
                var mappedColumnNumber = GetMappedColumnNumber(ColumnDetailEnum.MemberId);
                if (mappedColumnNumber.HasValue)
                {
                    DisplayIdColumnNbr = mappedColumnNumber.Value;
                }
                LogSvc.WriteLog("  Member ID " + (mappedColumnNumber.HasValue ? "is" : "is not") + " mapped.");
                LogSvc.WriteDebugLog($"DisplayIdColumn: {DisplayIdColumnNbr}");

                mappedColumnNumber = GetMappedColumnNumber(ColumnDetailEnum.AddressType);
                if (mappedColumnNumber.HasValue)
                {
                    AddressTypeColumnNbr = mappedColumnNumber.Value;
                }
                LogSvc.WriteLog("  Address Type " + (mappedColumnNumber.HasValue ? "is" : "is not") + " mapped.");
                LogSvc.WriteDebugLog($"AddressTypeColumnNbr: {AddressTypeColumnNbr}");


                // Set up the default value caches
                AddressDefaults = DataSvc.Get<DTOs.AddressDefaultsDto>();
                // The custom field metadata is loaded once per import. It serves type lookups,
                // property lookups and defaults for every row.
                CustomFieldMetadataList = DataSvc.GetCollection<DTOs.CustomFieldDefaultsDto>(1);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            IResult result = new Ok();

            return result;
        }


        protected override bool CheckMaxRecordLimit()
        {
            // If license is valid, don't apply a record limit
            if (IsLicenseValid())
            {
                ForceRowLimit = false;
                return true;
            }

            // If license is NOT valid, use record limits, but:
            // 1. If the import specifies a limit, use whichever is less.
            // 2. If there is no stated limit, use the record limit
            // 3. ForceLimit flag - forces use of record limit. This is used when opening an older
            // .mtImp file which doesn't have a limit to make sure that the file included a limit which
            // is not exceeded, rather that just importing it all.
            ForceRowLimit = true;
            return SetImportRowLimit();
        }

        #region Main virtual method overrides

        protected override void ResetForNewDataRow()
        {
            MtServiceBase.Log.Debug("Resetting for new data row.");
            // Each row starts from unlinked records, so nothing from the previous row carries
            // over.
            MemberData = new MemberImportDto();
            AddressData = new AddressImportDto();
            PrivateData = new PrivateFieldDataDto();
            CustomData = new CustomFieldDataDto();
        }


        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            switch (table)
            {
                case ColumnAreaTable.Member:
                    return MemberData;

                case ColumnAreaTable.Address:
                    return AddressData;

                case ColumnAreaTable.Private:
                    return PrivateData;

                case ColumnAreaTable.Custom:
                    return CustomData;

                default:
                    // Only the four member-related tables can receive values.
                    throw new ImportException($"Unknown target table {table} requested.");
            }
        }


        protected override PropertyInfo GetFieldDataProperty(IDto targetObject, string targetColumn)
        {
            // This function is only called if the targetColumn is not found in the Properties collection
            // Since this is a ViewDto we can ignore column name prefixes

            // Member, Address and PrivateField ViewDtos have the exact column names, but Custom has column name prefixes
            if (targetObject is CustomFieldDataDto)
            {
                return GetCustomFieldDataProperty(targetColumn);
            }

            return base.GetFieldDataProperty(targetObject, targetColumn);
        }

        protected override void SetupRecordForDataRow(List<ImportRawColumnDataDto> columnDataList)
        {
            // If we're here, then at least one field has been mapped
            // If the reference field is mapped and not blank we need to retrieve the member data from the database
            // If the address type field is mapped and not blank we also need to retrieve the address record
            // whether or not there is existing data is important for whether we apply defaults for missing database values


            var processType = SetupMemberRecord(columnDataList);

            LogSvc.WriteLog($"Processing as {processType}");

            SetupAddressRecord(processType, columnDataList);
            SetupPrivateFieldsRecord(processType);
            SetupCustomFieldsRecord(processType);
        }


        protected override bool ProcessSplitColumn(ColumnDetailDto targetColumnDto, string importString)
        {
            switch (targetColumnDto.ColumnId)
            {
                case (int)ColumnDetailEnum.MemberName:
                case (int)ColumnDetailEnum.MemberNameLastFirst:
                case (int)ColumnDetailEnum.JointName:
                    // A blank name writes neither part, so existing first and last names stay
                    // unchanged on update.
                    if (string.IsNullOrEmpty(importString))
                    {
                        return true; // nothing to process
                    }

                    // The value is split at the first space only: "Mary Ann Lee" gives "Mary" and
                    // "Ann Lee". With no space, the second part is empty.
                    var splitter = importString.Split(new[] { ' ' }, 2);
                    var firstNameOrAlpha = splitter[0];
                    var lastNameOrOmega = splitter.Length > 1 ? splitter[1] : string.Empty;

                    if (_masterTargetColumnList == null)
                    {
                        // The master column list is loaded once per factory and reused for later
                        // rows.
                        _masterTargetColumnList = DataSvc.GetCollection<ColumnDetailDto>(0, ApplicationService.IsProfessionalVersion, 1);
                    }

                    ColumnDetailDto firstColumnDto;
                    ColumnDetailDto lastColumnDto;
                    switch (targetColumnDto.ColumnId)
                    {
                        case (int)ColumnDetailEnum.MemberName:
                            firstColumnDto = _masterTargetColumnList.FirstOrDefault(p =>
                                p.ColumnId == (int)ColumnDetailEnum.FirstName);
                            lastColumnDto = _masterTargetColumnList.FirstOrDefault(p =>
                                p.ColumnId == (int)ColumnDetailEnum.LastName);
                            break;

                        // For Last-First names the first word goes to LastName and the remainder
                        // to FirstName: "Lee Mary Ann" gives LastName "Lee" and FirstName "Mary
                        // Ann".
                        case (int)ColumnDetailEnum.MemberNameLastFirst:
                            firstColumnDto = _masterTargetColumnList.FirstOrDefault(p =>
                                p.ColumnId == (int)ColumnDetailEnum.LastName);
                            lastColumnDto = _masterTargetColumnList.FirstOrDefault(p =>
                                p.ColumnId == (int)ColumnDetailEnum.FirstName);
                            break;

                        // Joint names are always read in last-first order.
                        case (int)ColumnDetailEnum.JointName:
                            firstColumnDto = _masterTargetColumnList.FirstOrDefault(p =>
                                p.ColumnId == (int)ColumnDetailEnum.JointLastName);
                            lastColumnDto = _masterTargetColumnList.FirstOrDefault(p =>
                                p.ColumnId == (int)ColumnDetailEnum.JointFirstName);
                            break;

                        default:
                            throw ImportExceptionHelper.UnsupportedSplitColumn(targetColumnDto.ColumnName,
                                targetColumnDto.ColumnId);
                    }

                    var firstName = CleanImportData(firstColumnDto, firstNameOrAlpha);
                    var lastName = CleanImportData(lastColumnDto, lastNameOrOmega);

                    LogSvc.WriteLog("Splitting \"" + importString + "\" into \"" + firstName + "\" and \"" + lastName + "\"");

                    // Save the split value
                    WriteValueToImportDto(firstColumnDto, firstName);
                    WriteValueToImportDto(lastColumnDto, lastName);

                    return true;
            }
            return false;
        }

        #endregion


        #region Type conversion function overrides

        protected override bool CheckForDataTypeOverride(ColumnDetailDto targetColumnDetailDto, ref string dataType,
            ref string cleanString)
        {
            var targetColumn = targetColumnDetailDto.ColumnName;

            if (EnumHelper.GetEnumById<ColumnAreaTable>(targetColumnDetailDto.AreaId) == ColumnAreaTable.Custom)
            {
                // Need to look up datatype for custom fields
                var col = CustomFieldMetadataList.FirstOrDefault(p => p.ColumnName == targetColumn);
                if (col == null)
                {
                    // A custom column with no metadata entry is rejected as an invalid value.
                    throw ImportExceptionHelper.InvalidValue(targetColumnDetailDto.ColumnDisplayName, cleanString, targetColumnDetailDto.ColumnTypeName);
                }
                else
                {
                    // cleanString isn't trimmed yet
                    if (col.ColumnTypeId == 3 && DateTime.TryParse(cleanString, out DateTime conversionResult))
                    {
                        // If a string can be converted to a date, set it to a DATEONLY SQL date format ('yyyyMMdd')
                        cleanString = conversionResult.ToSqlDateString();
                    }

                    // Anything that is not a DB date type should be treated as a string
                    dataType = "string";
                    return true;
                }
            }

            // Checkbox columns are treated as booleans
            if (targetColumnDetailDto.ColumnDisplayTypeId == (int)CustomColumnDisplayTypeEnum.Checkbox)
            {
                dataType = "bool";
                return true;
            }

            // False with a null type leaves the type conversion to the base class.
            dataType = null;
            return false;
        }

        #endregion


        #region Save functions

        protected override void SaveDataRow()
        {
            ValidateNames();

            LogSvc.WriteLog("Saving Data for " + MemberData.MemberFullName);


            // The member is saved even when nothing in it changed. The update stamp set during
            // setup would mark it dirty anyway.
            var context = "Member Data";
            LogSvc.WriteLog("  " + context + "...");
            var saveResult = DataSvc.Update(MemberData);

            if (!saveResult.IsError)
            {
                context = "Address Data";
                if (AddressData.IsDirty)
                {
                    LogSvc.WriteLog("  " + context + "...");

                    // if this record was created on import or doesn't have a set record id, assign it now
                    if (!AddressData.IsLinkedToDatabase || AddressData.RecordId == 0)
                    {
                        // A new address has no record id of its own, so it takes the member id.
                        // For a new member that id is only known after the member Update above,
                        // which is why the member must be saved first.
                        AddressData.RecordId = MemberData.MemberId;
                    }

                    saveResult = DataSvc.Update(AddressData);
                }
                else
                {
                    LogSvc.WriteDebugLog("  Skipped " + context);
                }
                if (!saveResult.IsError)
                {
                    context = "Private Data";
                    if (PrivateData.IsDirty)
                    {
                        LogSvc.WriteLog("  " + context + "...");

                        // if this record was created on import or doesn't have a set record id, assign it now
                        if (!PrivateData.IsLinkedToDatabase || PrivateData.Id == 0)
                        {
                            // The private field record is keyed by the member id, assigned after
                            // the member has been saved.
                            PrivateData.Id = MemberData.MemberId;
                        }

                        saveResult = DataSvc.Update(PrivateData);
                    }
                    else
                    {
                        LogSvc.WriteDebugLog("  Skipped " + context);
                    }

                    if (!saveResult.IsError)
                    {
                        context = "Custom Field Data";
                        if (CustomData.IsDirty)
                        {
                            LogSvc.WriteLog("  " + context + "...");

                            // if this record was created on import or doesn't have a set record id, assign it now
                            if (!CustomData.IsLinkedToDatabase || CustomData.RecordId == 0)
                            {
                                // The custom field record is keyed by the member id in the same
                                // way as the address and private records.
                                CustomData.RecordId = MemberData.MemberId;
                            }

                            saveResult = DataSvc.Update(CustomData);
                        }
                        else
                        {
                            LogSvc.WriteDebugLog("  Skipped " + context);
                        }
                    }
                }
            }
            // Each later save runs only when the previous one succeeded. Context names the step
            // that failed, and a skipped step keeps the last successful result.
            if (saveResult.IsError)
            {
                throw new ImportException("Unable to save " + context + ". " + saveResult.Message,
                    saveResult.Ex);
            }
        }

        // ReSharper disable once InconsistentNaming
        private void ValidateNames()
        {
            // Save member requires name checks with varying outcomes;
            if (!string.IsNullOrEmpty(MemberData.CompanyName))
            {
                // No first name or last name needed for companies
                return;
            }
            // People without a company need both name parts, so a missing part becomes "(None)"
            // rather than an empty value.
            if (string.IsNullOrEmpty(MemberData.FirstName))
            {
                MemberData.FirstName = "(None)";
            }
            if (string.IsNullOrEmpty(MemberData.LastName))
            {
                MemberData.LastName = "(None)";
            }
        }

        #endregion


        private static bool IsLicenseValid()
        {
            var license = MefService.GetExportedValue<LicenseDto>();
            // Both Licensed and Grace count as valid, so a licence in its grace period imports
            // without a row cap.
            var licenseOk = (license.CurrentStatus == LicenseStatusEnum.Licensed || license.CurrentStatus == LicenseStatusEnum.Grace) ? true : false;
            return licenseOk;
        }

        private bool SetImportRowLimit()
        {
            var countResult = DataSvc.Command(new GetCurrentMemberCountCommand());
            if (countResult.IsError)
            {
                // If the member count cannot be read, no rows are allowed and the check fails.
                ImportRowLimit = 0;
                return false;
            }

            var memberCount = (int)countResult.OkReturnValue;
            // Rows left before the unregistered cap is reached: for example, a cap of 100 with 80
            // members already stored gives 20, and 120 members would give -20, which is raised to
            // 0 below.
            ImportRowLimit = LicenseDto.MaxUnregisteredRecords - memberCount;
            if (ImportRowLimit < 0)
            {
                ImportRowLimit = 0;
            }

            // ForceRowLimit is always true on the path from CheckMaxRecordLimit, so a limit of
            // zero there stops the import by returning false.
            if (ForceRowLimit && ImportRowLimit == 0)
            {
                // user must register to import more members
                return false;
            }
            return true;
        }

        private ProcessType SetupMemberRecord(IReadOnlyList<ImportRawColumnDataDto> columnDataList)
        {
            if (DisplayIdColumnNbr > -1)
            {
                // DisplayIdColumnNbr is an index into the raw row, so it assumes every row has at
                // least as many columns as the mapping.
                var displayId = columnDataList[DisplayIdColumnNbr].ColumnValue;
                if (!string.IsNullOrEmpty(displayId))
                {
                    // This replaces the empty DTO created in ResetForNewDataRow, and any value
                    // already written to it is lost. The member lookup therefore has to run before
                    // the mapped values are written.
                    MemberData = DataSvc.Get<MemberImportDto>(displayId);
                }
            }
            // The type is taken after the optional lookup: a mapped, non-blank Member ID that
            // matches a stored member gives Update. A blank or unmapped ID, or one with no match,
            // leaves the record unlinked and gives New.
            var processType = MemberData.IsLinkedToDatabase ? ProcessType.Update : ProcessType.New;

            if (processType == ProcessType.New)
            {
                // Creating a new member, set defaults
                SetMemberDefaults();
            }
            // The update stamp is set for both new and existing members, after the defaults.
            // SetClean in SetMemberDefaults does not clear it.
            MemberData.UpdatedDate = DateTime.Now;
            MemberData.UpdatedById = DataSvc.CurrentUserId;
            return processType;
        }

        private void SetMemberDefaults()
        {
            var memberDefaults = DataSvc.Get<MemberDefaultsDto>(DataSvc.CurrentUserId);
            var displayId = DataSvc.Get<DefaultMemberIdDto>(DataSvc.CurrentUserId);

            MemberData.IsIncludeInMailings = memberDefaults.IsIncludeInMailings;
            MemberData.IsHeadOfHousehold = memberDefaults.IsHeadOfHousehold;
            MemberData.IsIncludeOnReports = memberDefaults.IsIncludeOnReports;
            MemberData.IsFlag = memberDefaults.IsFlag;

            MemberData.StartDate = memberDefaults.StartDate;
            MemberData.EndDate = memberDefaults.EndDate;
            MemberData.GenderId = memberDefaults.GenderId;
            MemberData.OccupationId = memberDefaults.OccupationId;
            MemberData.WorkPhoneType = memberDefaults.WorkPhoneType;
            MemberData.OtherPhoneType = memberDefaults.OtherPhoneType;
            MemberData.StatusId = memberDefaults.StatusId;
            MemberData.ReferenceId = memberDefaults.ReferenceId;

            MemberData.DisplayId = displayId.NewDisplayId;
            // Marks the defaults as the clean baseline, so only values written later by the import
            // make the member record dirty.
            MemberData.SetClean();
        }

        private void SetupAddressRecord(ProcessType processType, IReadOnlyList<ImportRawColumnDataDto> columnDataList)
        {
            if (processType == ProcessType.Update)
            {
                // Database field may have been mapped and be blank - not sure if required or not
                var addressType = 0; // 0 is an invalid record id, and a clear record can be mapped (id 1), so we'll look up the result
                if (AddressTypeColumnNbr > -1)
                {
                    var addressTypeString = columnDataList[AddressTypeColumnNbr].ColumnValue;
                    if (!string.IsNullOrEmpty(addressTypeString))
                    {
                        var type = LookupSvc.GetLookupRecord(ImportLookupTable.AddressType, addressTypeString);
                        if (type != null)
                        {
                            addressType = type.Id;
                        }
                    }
                }
                if (addressType == 0)
                {
                    addressType = AddressDefaults.AddressTypeId;
                }

                // Look up address record based on one address type
                AddressData = DataSvc.Get<AddressImportDto>(MemberData.MemberId, (int)WorkspaceTypeEnum.Member, addressType);
            }

            // For New, this is the fresh DTO from ResetForNewDataRow, so defaults always apply to
            // new members.
            if (!AddressData.IsLinkedToDatabase)
            {
                SetAddressDefaults(processType);
            }
        }

        private void SetAddressDefaults(ProcessType processType)
        {
            AddressData.Address = AddressDefaults.Address;
            AddressData.AddressTypeId = AddressDefaults.AddressTypeId;
            AddressData.CityId = AddressDefaults.CityId;
            AddressData.StateId = AddressDefaults.StateId;
            AddressData.CountyId = AddressDefaults.CountyId;
            AddressData.CountryId = AddressDefaults.CountryId;
            AddressData.HomePhoneType = AddressDefaults.HomePhoneType;

            // These are always 'set' for new addresses
            AddressData.IsCurrentAddress = true;
            AddressData.WorkspaceTypeId = (int)WorkspaceTypeEnum.Member;

            // For an existing member who lacks this address, the defaults are the clean baseline.
            // The address is then saved only if imported columns change it. For a new member the
            // defaults stay dirty, so the address is always saved.
            if (processType == ProcessType.Update)
            {
                AddressData.SetClean();
            }
        }


        private void SetupPrivateFieldsRecord(ProcessType processType)
        {
            if (processType == ProcessType.Update)
            {
                // Look up existing record (unless new member created for Update centric data imports like Coded)
                PrivateData = DataSvc.Get<PrivateFieldDataDto>(MemberData.MemberId);
            }

            if (!PrivateData.IsLinkedToDatabase)
            {
                SetPrivateFieldDefaults();
            }
        }

        private void SetPrivateFieldDefaults()
        {
            // Defaults are zero or empty strings for all of these fields
            PrivateData = new PrivateFieldDataDto();
        }


        private void SetupCustomFieldsRecord(ProcessType processType)
        {
            if (processType == ProcessType.Update)
            {
                CustomData = DataSvc.Get<CustomFieldDataDto>((int)WorkspaceTypeEnum.Member, MemberData.MemberId);
            }

            if (!CustomData.IsLinkedToDatabase)
            {
                SetCustomFieldDefaults();
            }

            // The ViewDto will only have 'casts' of fields which actually exist, the WorkspaceTypeId exists for all fields 
            CustomData.WorkspaceTypeId = (int)WorkspaceTypeEnum.Member;
        }

        private void SetCustomFieldDefaults()
        {
            // If no field has been set for the column, the DefaultColumn.ColumnName can be
            // assigned straight away
            foreach (var defaultsDto in CustomFieldMetadataList)
            {
                var customColProp = CustomData.Properties.FirstOrDefault(p =>
                    p.Name == defaultsDto.ColumnNameSourceProperty);

                if (customColProp != null)
                {
                    customColProp.SetValue(CustomData, defaultsDto.ColumnName);

                    if (defaultsDto.HasDefaultValue)
                    {
                        var customValProp = CustomData.Properties.FirstOrDefault(p =>
                            p.Name == defaultsDto.ColumnNameProperty);
                        if (customValProp != null)
                        {
                            customValProp.SetValue(CustomData, defaultsDto.DefaultValue);
                        }
                    }
                }
                else
                {
                    // Every metadata entry must have a matching property on the custom field DTO.
                    // A missing one aborts the row.
                    throw ImportExceptionHelper.InvalidCustomField(defaultsDto.ColumnDisplayName);
                }
            }
        }

        private PropertyInfo GetCustomFieldDataProperty(string dbColumnName)
        {
            var col = CustomFieldMetadataList.FirstOrDefault(p => p.ColumnName == dbColumnName);
            if (col != null)
            {
                var propertyName = col.ColumnNameProperty;
                return CustomData.Properties.FirstOrDefault(p => p.Name == propertyName);
            }

            // A column name with no metadata entry fails the row rather than being skipped.
            throw ImportExceptionHelper.InvalidCustomField(dbColumnName);
        }
    }
}
