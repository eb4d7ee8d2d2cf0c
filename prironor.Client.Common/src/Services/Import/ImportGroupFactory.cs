/*
 * Imports group records one data row at a time: InitializeMapper loads address, group and
 * custom-field defaults into fields that every later row reads, so it has to succeed before rows
 * are set up. For each row, ResetForNewDataRow creates fresh group, address and custom-field DTOs,
 * and SetupRecordForDataRow fills them with defaults. Imported columns are routed to whichever of
 * the three DTOs GetTargetDtoForTable returns, and custom-field columns are resolved through the
 * loaded metadata. SaveDataRow writes the group first, then links the address and custom-field
 * records to the group's id and saves each one only if imported values changed it.
 */
using prironor.Enum;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using static prironor.Shared.Helpers.ImportExceptionHelper;

namespace prironor.Client.Common.Services.Import
{
    /// <summary>
    /// Import factory for group records
    /// </summary>
    [Export]
    public class ImportGroupFactory : ImportFactoryBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        [ImportingConstructor()]
        public ImportGroupFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc) : base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }
        #endregion Constructors and Destructors

        #region Properties

        //ACTUAL OBJECTS TO BE USED

        private GroupDto GroupData { get; set; }

        /// <summary>
        /// Per-row DTOs; ResetForNewDataRow replaces them with new instances, so values never carry
        /// over from one row to the next.
        /// </summary>
        private AddressImportDto AddressData { get; set; }

        private CustomFieldDataDto CustomData { get; set; }

        //DEFAULT DATA USED TO QUICKLY SET FIELDS

        private AddressDefaultsDto AddressDefaults { get; set; }

        /// <summary>
        /// Loaded once in InitializeMapper and reused for every row.
        /// </summary>
        private GroupDefaultsDto GroupDefaults { get; set; }

        /// <summary>
        /// Custom-field metadata for the group workspace type, looked up by ColumnName both for
        /// data-type overrides and for finding the DTO property that holds a value.
        /// </summary>
        private BindingList<CustomFieldDefaultsDto> CustomFieldMetadataList { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Any exception from the data service is returned as a DbError result instead of being
        /// thrown.
        /// </summary>
        protected override IResult InitializeMapper()
        {
            try
            {
                AddressDefaults = DataSvc.Get<AddressDefaultsDto>();
                GroupDefaults = DataSvc.Get<GroupDefaultsDto>();
                CustomFieldMetadataList = DataSvc.GetCollection<CustomFieldDefaultsDto>((int)WorkspaceTypeEnum.Group);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        protected override void ResetForNewDataRow()
        {
            GroupData = new GroupDto();
            AddressData = new AddressImportDto();
            CustomData = new CustomFieldDataDto();
        }

        /// <summary>
        /// Chooses the DTO for a column's area; an area other than these three throws
        /// ImportException.
        /// </summary>
        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            switch (table)
            {
                case ColumnAreaTable.Group:
                    return GroupData;
                case ColumnAreaTable.GroupAddress:
                    return AddressData;
                case ColumnAreaTable.CustomField:
                    return CustomData;
                default:
                    throw new ImportException($"Unknown target table {table} requested.");
            }
        }

        /// <summary>
        /// A custom-field column name maps to a property through the metadata's ColumnNameProperty,
        /// not directly to a property of the same name.
        /// </summary>
        protected override PropertyInfo GetFieldDataProperty(IDto targetObject, string targetColumn)
        {
            if (targetObject is CustomFieldDataDto)
            {
                return GetCustomFieldDataProperty(targetColumn);
            }

            return base.GetFieldDataProperty(targetObject, targetColumn);
        }

        /// <summary>
        /// The column data is not used here; each record only receives its defaults and then
        /// becomes the clean baseline.
        /// </summary>
        protected override void SetupRecordForDataRow(List<ImportRawColumnDataDto> columnDataList)
        {
            SetupGroupRecord();
            SetupAddressRecord();
            SetupCustomFieldsRecord();
        }

        /// <summary>
        /// Returns true with dataType set when the column's type is overridden, or false with
        /// dataType null when it is not. Every custom-field column is treated as a string, and a
        /// boolean display type is treated as bool.
        /// </summary>
        protected override bool CheckForDataTypeOverride(ColumnDetailDto targetColumnDetailDto, ref string dataType, ref string cleanString)
        {
            string targetColumn = targetColumnDetailDto.ColumnName;

            ColumnAreaTable columnAreaTable = EnumHelper.GetEnumById<ColumnAreaTable>(targetColumnDetailDto.AreaId);

            switch (columnAreaTable)
            {
                case ColumnAreaTable.CustomField:
                    {
                        var result = CustomFieldMetadataList.FirstOrDefault(p => p.ColumnName == targetColumn);

                        // A custom-field column with no matching metadata is reported as an
                        // invalid value for that column.
                        if (result == null)
                        {
                            throw InvalidValue(targetColumnDetailDto.ColumnDisplayName, cleanString, targetColumnDetailDto.ColumnTypeName);
                        }

                        if (result.ColumnTypeId is (int)ColumnDataType.Date)
                        {
                            // Text that parses as a date is rewritten in SQL date format; text
                            // that does not parse is left unchanged and still passes as a string.
                            if (DateTime.TryParse(cleanString, out var date))
                            {
                                cleanString = date.ToSqlDateString();
                            }
                        }

                        dataType = "string";
                        return true;
                    }
                default:
                    break;
            }

            // Only reached for non-custom areas, because the custom-field case always returns.
            if (targetColumnDetailDto.ColumnDisplayTypeId == (int)ColumnDisplayTypeEnum.TrueOrFalse)
            {
                dataType = "bool";
                return true;
            }

            dataType = null;
            return false;
        }

        /// <summary>
        /// The address and custom-field records take the group's id as their RecordId, so the group
        /// must be saved first; each later step runs only if the previous save reported no error.
        /// </summary>
        protected override void SaveDataRow()
        {
            //ORDER OF INSERT IS IMPORTANT

            LogSvc.WriteLog("Saving Data for " + GroupData.GroupName);

            // An empty or null group name is saved as "(None)".
            ValidateGroupName();

            //1) INSERT GROUP RECORD
            string table = "Group Data";
            LogSvc.WriteLog("  " + table + "...");
            // The group is saved on every row, whether or not it is dirty, unlike the two records
            // that follow.
            IResult results = DataSvc.Update(GroupData);

            if (!results.IsError)
            {
                //2) INSERT ADDRESS RECORD
                table = "Address Data";
                if (AddressData.IsDirty)
                {
                    LogSvc.WriteLog("  " + table + "...");
                    // Records that are new or have no id yet are attached to the group by copying
                    // GroupData.GroupId, read after the group update.
                    if (!AddressData.IsLinkedToDatabase || AddressData.RecordId == 0)
                    {
                        AddressData.RecordId = GroupData.GroupId;
                    }

                    results = DataSvc.Update(AddressData);
                }
                else
                {
                    // When a step is skipped, results still holds the previous save's outcome, so
                    // the error check below stays valid.
                    LogSvc.WriteDebugLog("  Skipped " + table);
                }

                if (!results.IsError)
                {
                    //3) INSERT CUSTOM FIELD RECORD
                    table = "Custom Field Data";
                    if (CustomData.IsDirty)
                    {
                        LogSvc.WriteLog("  " + table + "...");
                        if (!CustomData.IsLinkedToDatabase || CustomData.RecordId == 0)
                        {
                            CustomData.RecordId = GroupData.GroupId;
                        }

                        results = DataSvc.Update(CustomData);
                    }
                    else
                    {
                        LogSvc.WriteDebugLog("  Skipped " + table);
                    }
                }
            }

            // table names the last step attempted, so the message reports which save failed,
            // together with the result's message and exception.
            if (results.IsError)
            {
                throw new ImportException($"Unable to save {table}. {results.Message}", results.Ex);
            }
        }

        private void ValidateGroupName()
        {
            if (string.IsNullOrEmpty(GroupData.GroupName))
            {
                GroupData.GroupName = "(None)";
            }
        }


        private void SetupGroupRecord()
        {
            SetGroupDefaults();
        }

        private void SetAddressDefaults()
        {
            AddressData.Address = AddressDefaults.Address;
            AddressData.AddressTypeId = AddressDefaults.AddressTypeId;
            AddressData.CityId = AddressDefaults.CityId;
            AddressData.StateId = AddressDefaults.StateId;
            AddressData.CountyId = AddressDefaults.CountyId;
            AddressData.CountryId = AddressDefaults.CountryId;
            AddressData.HomePhoneType = AddressDefaults.HomePhoneType;
            AddressData.IsCurrentAddress = true;
            // The workspace type marks this address as belonging to a group record.
            AddressData.WorkspaceTypeId = (int)WorkspaceTypeEnum.Group;
            // The defaults are the clean baseline, so the address is saved only when imported
            // columns change it.
            AddressData.SetClean();
        }

        private void SetGroupDefaults()
        {
            GroupData.IsAutoRelate = GroupDefaults.IsAutoRelate;
            GroupData.IsDefault = GroupDefaults.IsDefault;
            GroupData.IsIncludeInMailings = GroupDefaults.IsIncludeInMailings;
            GroupData.GroupTypeId = GroupDefaults.GroupTypeId;
            GroupData.OtherPhoneTypeId1 = GroupDefaults.OtherPhoneTypeId1;
            GroupData.OtherPhoneTypeId2 = GroupDefaults.OtherPhoneTypeId2;
            GroupData.YearlyDues = GroupDefaults.YearlyDues;
            // Each row is stamped with the current time and the current user before being marked
            // clean.
            GroupData.UpdatedDate = DateTime.Now;
            GroupData.UpdatedById = DataSvc.CurrentUserId;
            GroupData.SetClean();
        }

        private void SetupAddressRecord()
        {
            SetAddressDefaults();
        }

        private void SetupCustomFieldsRecord()
        {
            // The workspace type is set after the defaults, so nothing in the defaults step can
            // replace it before saving.
            SetCustomFieldDefaults();

            //NEED FOR SAVE
            CustomData.WorkspaceTypeId = (int)WorkspaceTypeEnum.Group;
        }

        /// <summary>
        /// For each metadata entry, the column name is written into the property named by
        /// ColumnNameSourceProperty, then the default value, if any, into ColumnNameProperty. A
        /// missing source property throws InvalidCustomField; a missing value property is skipped.
        /// </summary>
        private void SetCustomFieldDefaults()
        {
            foreach (CustomFieldDefaultsDto defaultsDto in CustomFieldMetadataList)
            {
                PropertyInfo pi = CustomData.Properties.FirstOrDefault(p => p.Name == defaultsDto.ColumnNameSourceProperty);

                if (pi != null)
                {
                    pi.SetValue(CustomData, defaultsDto.ColumnName);

                    if (defaultsDto.HasDefaultValue)
                    {
                        pi = CustomData.Properties.FirstOrDefault(p => p.Name == defaultsDto.ColumnNameProperty);

                        if (pi != null)
                        {
                            pi.SetValue(CustomData, defaultsDto.DefaultValue);
                        }
                    }
                }
                else
                {
                    throw InvalidCustomField(defaultsDto.ColumnDisplayName);
                }
            }
        }

        /// <summary>
        /// Throws InvalidCustomField when the column has no metadata, but returns null when the
        /// metadata names a property that CustomData lacks.
        /// </summary>
        private PropertyInfo GetCustomFieldDataProperty(string dbColumnName)
        {
            var result = CustomFieldMetadataList.FirstOrDefault(p => p.ColumnName == dbColumnName);

            if (result != null)
            {
                string propertyName = result.ColumnNameProperty;
                return CustomData.Properties.FirstOrDefault(p => p.Name == propertyName);
            }

            throw InvalidCustomField(dbColumnName);
        }
        #endregion Methods
    }
}
