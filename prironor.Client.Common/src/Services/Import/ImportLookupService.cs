/*
 * Resolves text values from import columns to lookup records and database ids, and adds missing
 * lookup values to the database as it goes. Initialize must run first: it stores the settings and
 * log helper and loads all lookup entries into one in-memory list. Later calls search that list by
 * table name. GetOrCreateLookupRecord maps a target column name to a lookup table, then FindRecord
 * picks the table default for a blank value, a matching entry for a known value, or a new database
 * row for an unknown one. Each new row is added back to the list. The member, activity and group
 * helpers instead query the data service directly and throw when a required value cannot be
 * resolved.
 */
namespace prironor.Client.Common.Services.Import
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.ComponentModel.Composition;
  using System.Linq;

  using prironor.DataAccess.DataCommands;
  using prironor.Enum;
  using prironor.Shared.Base;
  using prironor.Shared.DTOs.CommandResults;
  using prironor.Shared.DTOs.Database;
  using prironor.Shared.DTOs.Import;
  using prironor.Shared.DTOs.Picklists;
  using prironor.Shared.Helpers;
  using prironor.Shared.Interfaces.Exceptions;
  using prironor.Shared.Interfaces.Services;
  using prironor.Shared.Results;

  /// <summary>
  /// Exported as non-shared, so each importer that composes this part gets its own instance with
  /// its own cached lists.
  /// </summary>
  [Export(typeof(IImportLookupService))]
  [PartCreationPolicy(CreationPolicy.NonShared)]
  public class ImportLookupService : MtServiceBase, IImportLookupService
  {
    /// <summary>
    /// Every lookup entry for the import type, across all tables, kept in one list. Entries are
    /// told apart by TableName, which holds an ImportLookupTable name. This stays null until
    /// Initialize runs, so any lookup before then fails.
    /// </summary>
    private BindingList<ImportLookupDto> _lookupList;
    private BindingList<LocationTypeListDto> _locationTypeList;
    /// <summary>
    /// Cached on first use by CreateActivityLocation and then reused for every location created
    /// afterwards; a null value means none has been found yet.
    /// </summary>
    private LocationTypeListDto _defaultActivityLocationType;
    private ImportGeneralSettingsDto _settings;
    private IImportLogHelper _logSvc;

    [ImportingConstructor]
    public ImportLookupService(IDataService dataSvc)
    {
      this.DataSvc = dataSvc;
    }

    private IDataService DataSvc { get; }

    /// <summary>
    /// Call once before any lookup. It returns the DbError from SetupLists unchanged if the list
    /// cannot be loaded, and Ok otherwise.
    /// </summary>
    public IResult Initialize(ImportGeneralSettingsDto settings, IImportLogHelper logHelper)
    {
      this._settings = settings;
      this._logSvc = logHelper;

      var res = this.SetupLists();
      if (res.IsError)
      {
        return res;
      }

      return new Ok();
    }

    /// <summary>
    /// Columns that GetLookupTableForColumn does not recognise map to ImportLookupTable.None. No
    /// entry can be created for None, so a non-blank value ends as not found. A null return is
    /// possible only when the target column allows nulls; otherwise FindRecord throws.
    /// </summary>
    public ImportLookupDto GetOrCreateLookupRecord(ColumnDetailDto targetColumnDetailDto, string value)
    {
      var lookupTable = GetLookupTableForColumn(targetColumnDetailDto.ColumnName);

      return this.FindRecord(lookupTable, value, targetColumnDetailDto.IsAllowNull);
    }

    /// <summary>
    /// Tries SearchCodeValue first and falls back to SearchCodeName, comparing each with the
    /// upper-cased value. For example, "Home" is compared as "HOME", so a stored search field must
    /// already equal that form to match. The value is not trimmed here and must not be null,
    /// because ToUpper is called on it.
    /// </summary>
    public ImportLookupDto GetLookupRecord(ImportLookupTable lookupTable, string value)
    {
      return
        this._lookupList.FirstOrDefault(p => p.TableName == lookupTable.ToString()
                                             && p.SearchCodeValue == value.ToUpper())
        ??
        this._lookupList.FirstOrDefault(p => p.TableName == lookupTable.ToString()
                                             && p.SearchCodeName == value.ToUpper());
    }

    /// <summary>
    /// Returns the first entry in the table flagged IsDefault, or null if the table has no default.
    /// </summary>
    public ImportLookupDto GetLookupTableDefault(ImportLookupTable lookupTable)
    {
      return this._lookupList.FirstOrDefault(p => p.TableName == lookupTable.ToString() && p.IsDefault);
    }

    /// <summary>
    /// The row's raw values are searched by column number. If no value has the mapped number, the
    /// mapping is missing and RequiredMappingNotFound is thrown before any database call.
    /// </summary>
    public MemberIdForDisplayIdCommandResultsDto GetMappedMemberId(
      List<ImportRawColumnDataDto> columnDataList,
      int memberIdColumnNbr)
    {
      var columnData = columnDataList.FirstOrDefault(p => p.ColumnNumber == memberIdColumnNbr);
      if (columnData == null)
      {
        throw ImportExceptionHelper.RequiredMappingNotFound("Member ID");
      }

      var displayId = columnData.ColumnValue;
      // The displayed member id is sent to the database as raw text, without trimming. A failed
      // command is not passed back as a result; it is turned into a RequiredLookupNotFound
      // exception below.
      var memberIdRes = this.DataSvc.Command(new GetMemberIdForDisplayIdCommand(displayId));

      if (memberIdRes.IsOk)
      {
        return (MemberIdForDisplayIdCommandResultsDto)memberIdRes.OkReturnValue;
      }

      throw ImportExceptionHelper.RequiredLookupNotFound(ImportLookupTable.Member, displayId);
    }

    /// <summary>
    /// Works the same way as GetMappedMemberId, but resolves the activity by its name and throws
    /// with ImportLookupTable.Activity when the name is unknown.
    /// </summary>
    public ActivityIdForNameCommandResultsDto GetMappedActivityIdAndName(
      List<ImportRawColumnDataDto> columnDataList,
      int activityNameColumnNbr)
    {
      var columnData = columnDataList.FirstOrDefault(p => p.ColumnNumber == activityNameColumnNbr);
      if (columnData == null)
      {
        throw ImportExceptionHelper.RequiredMappingNotFound("Activity Name");
      }

      var activityName = columnData.ColumnValue;
      var activityIdRes = this.DataSvc.Command(new GetActivityIdForNameCommand(activityName));

      if (activityIdRes.IsOk)
      {
        return (ActivityIdForNameCommandResultsDto)activityIdRes.OkReturnValue;
      }

      throw ImportExceptionHelper.RequiredLookupNotFound(ImportLookupTable.Activity, activityName);
    }

    /// <summary>
    /// Works the same way as GetMappedMemberId, but resolves the group by its name and throws with
    /// ImportLookupTable.GroupName when the name is unknown.
    /// </summary>
    public GroupIdForNameCommandResultsDto GetMappedGroupIdAndName(
      List<ImportRawColumnDataDto> columnDataList,
      int groupNameColumnNbr)
    {
      var columnData = columnDataList.FirstOrDefault(p => p.ColumnNumber == groupNameColumnNbr);
      if (columnData == null)
      {
        throw ImportExceptionHelper.RequiredMappingNotFound("Group Name");
      }

      var groupName = columnData.ColumnValue;
      var groupIdRes = this.DataSvc.Command(new GetGroupIdForNameCommand(groupName));

      if (groupIdRes.IsOk)
      {
        return (GroupIdForNameCommandResultsDto)groupIdRes.OkReturnValue;
      }

      throw ImportExceptionHelper.RequiredLookupNotFound(ImportLookupTable.GroupName, groupName);
    }

    /// <summary>
    /// Matching is exact and case-sensitive, so "Gender_ID" maps to None rather than Gender. Both
    /// "othphcd1" and "othphcd2" share the OtherPhone table.
    /// </summary>
    private static ImportLookupTable GetLookupTableForColumn(string columnName)
    {
      switch (columnName)
      {
        case "act_loc_id":
          return ImportLookupTable.ActivityLoc;

        case "act_type_id":
          return ImportLookupTable.ActivityType;

        case "attend_role_id":
          return ImportLookupTable.AttendanceRole;

        case "attend_status_id":
          return ImportLookupTable.AttendanceStatus;

        case "club_type_id":
          return ImportLookupTable.GroupType;

        case "gender_id":
          return ImportLookupTable.Gender;

        case "hmphcd":
          return ImportLookupTable.HomePhone;

        case "wkphcd":
          return ImportLookupTable.WorkPhone;

        case "othphcd1":
        case "othphcd2":
          return ImportLookupTable.OtherPhone;

        // Address
        case "address_type_id":
          return ImportLookupTable.AddressType;

        case "city_id":
          return ImportLookupTable.City;

        case "state_id":
          return ImportLookupTable.State;

        case "county_id":
          return ImportLookupTable.County;

        case "country_id":
          return ImportLookupTable.Country;

        case "assigned_category_id":
          return ImportLookupTable.ParticipantCategory;

        case "assigned_item_id":
          return ImportLookupTable.ParticipantItem;

        case "rel$clubname":
          return ImportLookupTable.LegacyGroup;

        case "occupation_id":
          return ImportLookupTable.Occupation;

        case "reference_id":
          return ImportLookupTable.Reference;

        case "status_id":
          return ImportLookupTable.MemberStatus;

        case "rel_type_id":
          return ImportLookupTable.RelationshipType;

        case "method_id":
          return ImportLookupTable.PaymentMethod;

        case "posting_type_id":
          return ImportLookupTable.PostingType;
      }

      // Any five-character name that starts with a lower-case "d" and has no match above is
      // treated as a DefColl column. For example, "d0001" qualifies, while "d001" (four
      // characters) does not.
      if (columnName.StartsWith("d", StringComparison.Ordinal) && columnName.Length == 5)
      {
        return ImportLookupTable.DefColl;
      }

      return ImportLookupTable.None;
    }

    /// <summary>
    /// Decides between default, existing and new entries, then writes the matching log line. When
    /// nothing is found, it either throws or returns null, depending on isAllowNull. Callers
    /// therefore get a non-null record or an exception whenever the column does not allow nulls.
    /// </summary>
    private ImportLookupDto FindRecord(ImportLookupTable lookupTable, string value, bool isAllowNull)
    {
      // Trimming here means a value of only spaces counts as blank and goes to the default branch,
      // and "  Red " is looked up as "Red".
      value = value?.Trim();

      ImportLookupDto item;
      var isDefaultUsed = false;
      // A blank value never creates a new entry. It uses only the table default, and isDefaultUsed
      // is set only when that default exists.
      if (string.IsNullOrEmpty(value))
      {
        item = this._lookupList.FirstOrDefault(p => p.TableName == lookupTable.ToString() && p.IsDefault);
        isDefaultUsed = item != null;
      }
      else
      {
        item = this.GetLookupRecord(lookupTable, value);
        if (item == null)
        {
          // Tables with no case in CreateNewLookupRecord, such as State, Country or Gender, return
          // null here. An unknown value in those tables then goes to the not-found handling below.
          item = this.CreateNewLookupRecord(lookupTable, value);
        }
      }

      if (item != null)
      {
        // Write log record
        if (isDefaultUsed)
        {
          this._logSvc.WriteLookupValueDefaultUsedLog(lookupTable, value, item.CodeName);
        }
        else
        {
          this._logSvc.WriteLookupValueFoundLog(lookupTable, item.CodeName);
        }

        this._logSvc.WriteDebugLog($"{item.CodeName} ID: {item.Id}");
      }
      else
      {
        // Lookup record not found
        if (!isAllowNull)
        {
          // This also fires for a blank value in a table with no default. In that case the
          // exception carries the trimmed empty or null value.
          throw ImportExceptionHelper.RequiredLookupNotFound(lookupTable, value);
        }

        // A non-blank value reaching this point had no match and could not be created, so the miss
        // is logged. A blank value with no default only writes a debug line.
        if (!string.IsNullOrEmpty(value))
        {
          this._logSvc.WriteLookupValueNotFoundLog(lookupTable, value);
        }
        else
        {
          // In this branch the value is null or empty, so valueDisplay is always the empty string.
          var valueDisplay = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
          this._logSvc.WriteDebugLog($"No {lookupTable} found for {valueDisplay}.");
        }
      }

      return item;
    }

    private IResult SetupLists()
    {
      try
      {
        // The entries loaded depend on the import type chosen in the settings. Any exception is
        // turned into a DbError result instead of propagating, so Initialize can report it.
        this._lookupList = this.DataSvc.GetCollection<ImportLookupDto>(this._settings.ImportType.DataValueProperty);
      }
      catch (Exception ex)
      {
        return new DbError("Unable to retrieve lookup lists.", ex);
      }

      return new Ok();
    }

    /// <summary>
    /// The switch chooses which database table gets a new row. Unlisted tables return null straight
    /// away, before anything is added or logged.
    /// </summary>
    private ImportLookupDto CreateNewLookupRecord(ImportLookupTable lookupTable, string value)
    {

      ImportLookupDto newItem;
      switch (lookupTable)
      {
        case ImportLookupTable.ActivityLoc:
          newItem = this.CreateActivityLocation(value);
          break;

        case ImportLookupTable.ActivityLocType:
          newItem = this.CreateActivityLocationType(value);
          break;

        case ImportLookupTable.ActivityType:
          newItem = this.CreateActivityType(value);
          break;

        case ImportLookupTable.AddressType:
          newItem = this.CreateAddressType(value);
          break;

        case ImportLookupTable.AttendanceRole:
          newItem = this.CreateAttendanceRole(value);
          break;

        case ImportLookupTable.AttendanceStatus:
          newItem = this.CreateAttendanceStatus(value);
          break;

        case ImportLookupTable.City:
          newItem = this.CreateCity(value);
          break;

        case ImportLookupTable.County:
          newItem = this.CreateCounty(value);
          break;

        case ImportLookupTable.GroupType:
          newItem = this.CreateGroupType(value);
          break;

        // All three phone tables create the same kind of phone type record. The table passed in
        // decides which lookup table the new entry is filed under.
        case ImportLookupTable.HomePhone:
        case ImportLookupTable.WorkPhone:
        case ImportLookupTable.OtherPhone:
          newItem = this.CreatePhoneType(value, lookupTable);
          break;

        case ImportLookupTable.Occupation:
          newItem = this.CreateOccupation(value);
          break;

        case ImportLookupTable.PaymentMethod:
          newItem = this.CreatePaymentMethod(value);
          break;

        case ImportLookupTable.Reference:
          newItem = this.CreateReference(value);
          break;

        case ImportLookupTable.RelationshipType:
          newItem = this.CreateRelationshipType(value);
          break;

        default:
          return null;
      }

      if (newItem != null)
      {
        // The new entry is added to the same list that GetLookupRecord searches, so a later row
        // with the same value can resolve from memory.
        this._lookupList.Add(newItem);
        this._logSvc.WriteDebugLog(
                 $"Created {newItem.TableName} value for {newItem.CodeName}. ID: {newItem.Id}");
      }

      return newItem;
    }

    /// <summary>
    /// A location needs a location type, so the cached default type is loaded on first use. If no
    /// type is flagged default, nothing is written and null is returned. FindRecord then treats
    /// that as not found.
    /// </summary>
    private ImportLookupDto CreateActivityLocation(string name)
    {
      if (this._defaultActivityLocationType == null)
      {
        this.SetDefaultActivityLocationType();
      }

      if (this._defaultActivityLocationType == null)
      {
        this._logSvc.WriteLog(
          $"An {ImportLookupTable.ActivityLoc} for {name} cannot be created because there is no default Activity Location Type available.");
        return null;
      }

      // New locations are created active and linked to the default location type's id.
      var dto = new ActivityLocationListDto { LocationName = name, IsActive = true, LocationTypeId = this._defaultActivityLocationType.LocationTypeId };

      // After Update, the entry's Id and CodeValue are read back from the DTO, not from the
      // result. A failed update rethrows the result's exception, which stops the import of this
      // value instead of returning null.
      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.LocationId,
                 CodeName = dto.LocationName,
                 CodeValue = dto.LocationCode,
                 IsDefault = false,
                 TableName = ImportLookupTable.ActivityLoc.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    /// <summary>
    /// The new location type is never flagged default, so it cannot become the type that
    /// CreateActivityLocation picks.
    /// </summary>
    private ImportLookupDto CreateActivityLocationType(string name)
    {
      var dto = new LocationTypeListDto { LocationTypeName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.LocationTypeId,
                 CodeName = dto.LocationTypeName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.ActivityLocType.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    /// <summary>
    /// Follows the same pattern as the other creators: build a non-default DTO named after the
    /// import value, save it, throw on error, and return an entry tagged with its own table.
    /// </summary>
    private ImportLookupDto CreateActivityType(string name)
    {
      var dto = new ActivityTypeListDto { ActivityTypeName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.ActivityTypeId,
                 CodeName = dto.ActivityTypeName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.ActivityType.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    private ImportLookupDto CreateAddressType(string name)
    {
      var dto = new AddressTypeListDto
                  {
                    AddressTypeName = name,
                    IsDefault = false,
                  };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.AddressTypeId,
                 CodeName = dto.AddressTypeName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.AddressType.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    private ImportLookupDto CreateAttendanceRole(string name)
    {
      var dto = new AttendanceRoleListDto { AttendanceRoleName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.AttendanceRoleId,
                 CodeName = dto.AttendanceRoleName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.AttendanceRole.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    /// <summary>
    /// New attendance statuses are created with IsAttendee set to true.
    /// </summary>
    private ImportLookupDto CreateAttendanceStatus(string name)
    {
      var dto = new AttendanceStatusListDto { AttendanceStatusName = name, IsAttendee = true, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.AttendanceStatusId,
                 CodeName = dto.AttendanceStatusName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.AttendanceStatus.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    /// <summary>
    /// A city is created only from its name, and the new entry has no CodeValue.
    /// </summary>
    private ImportLookupDto CreateCity(string name)
    {
      var dto = new CityListDto { CityName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.CityId,
                 CodeName = dto.CityName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.City.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    private ImportLookupDto CreateCounty(string name)
    {
      var dto = new CountyListDto { CountyName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.CountyId,
                 CodeName = dto.CountyName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.County.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    private ImportLookupDto CreateGroupType(string name)
    {
      var dto = new GroupTypeListDto { GroupTypeName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.GroupTypeId,
                 CodeName = dto.GroupTypeName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.GroupType.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    private ImportLookupDto CreatePaymentMethod(string name)
    {
      // The abbreviation is the first three characters of the name, or the whole name if it is
      // shorter. For example, "Check" gives "Che" and "MO" stays "MO". The abbreviation also
      // becomes the entry's CodeValue.
      var dto = new PaymentMethodTypeListDto { PaymentMethodName = name, PaymentMethodAbbr = name.Length > 3 ? name.Substring(0, 3) : name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.PaymentMethodId,
                 CodeName = dto.PaymentMethodName,
                 CodeValue = dto.PaymentMethodAbbr,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.PaymentMethod.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    /// <summary>
    /// All three phone-default flags are cleared, so a created phone type never becomes a home,
    /// work or other default.
    /// </summary>
    private ImportLookupDto CreatePhoneType(string name, ImportLookupTable table)
    {
      var dto = new PhoneTypeListDto
                  {
                    PhoneTypeName = name,
                    IsDefaultHome = false,
                    IsDefaultOther = false,
                    IsDefaultWork = false
                  };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      // TableName comes from the caller's table, not from a fixed value. A type created for
      // HomePhone is therefore not found in the list when looked up under WorkPhone.
      return new ImportLookupDto
               {
                 Id = dto.PhoneTypeId,
                 CodeName = dto.PhoneTypeName,
                 IsDefault = false,
                 TableName = table.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    private ImportLookupDto CreateOccupation(string name)
    {
      var dto = new OccupationListDto { OccupationName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.OccupationId,
                 CodeName = dto.OccupationName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.Occupation.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    private ImportLookupDto CreateReference(string name)
    {
      var dto = new ReferenceListDto { ReferenceName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.ReferenceId,
                 CodeName = dto.ReferenceName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.Reference.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    /// <summary>
    /// RelationshipType values are stored as association type records, and their id and name are
    /// copied into the lookup entry.
    /// </summary>
    private ImportLookupDto CreateRelationshipType(string name)
    {
      var dto = new AssociationTypeListDto { AssociationTypeName = name, IsDefault = false };

      var result = this.DataSvc.Update(dto);

      if (result.IsError)
      {
        throw result.Ex;
      }

      return new ImportLookupDto
               {
                 Id = dto.AssociationTypeId,
                 CodeName = dto.AssociationTypeName,
                 IsDefault = dto.IsDefault,
                 TableName = ImportLookupTable.RelationshipType.ToString(),
                 IsLinkedToDatabase = true
               };
    }

    /// <summary>
    /// The location type list is fetched from the database at most once per instance. If no entry
    /// is flagged IsDefault, the default stays null, and later calls check the cached list again
    /// without refetching.
    /// </summary>
    private void SetDefaultActivityLocationType()
    {
      if (this._defaultActivityLocationType != null)
      {
        return;
      }

      if (this._locationTypeList == null)
      {
        this._locationTypeList = this.DataSvc.GetCollection<LocationTypeListDto>();
      }

      this._defaultActivityLocationType = this._locationTypeList.FirstOrDefault(p => p.IsDefault);
    }
  }
}
