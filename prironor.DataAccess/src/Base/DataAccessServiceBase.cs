using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using NLog;

namespace prironor.DataAccess.Base
{
    /// <summary>
    /// A generic data access service for DTO type T. It reads, saves and deletes through the stored
    /// procedures declared in T's metadata, and reads or writes T as XML.
    /// </summary>
    [Export]
    public class DataAccessServiceBase<T> : IDataAccessService<T> where T : class, IDto, new()
    {
        private IDatabaseService _dbService;
        private readonly ICachingService _cachingService;
        /// <summary>
        /// The prefix every stored procedure parameter name carries.
        /// </summary>
        private const string ParameterPrefix = "pv";
        /// <summary>
        /// A file name with this value stands for the application's dbconfig file rather than a
        /// real path.
        /// </summary>
        private const string ConfigFileMagicString = "DBCONFIG";
        private const int InsertAction = 1;
        private const int UpdateAction = 2;
        private const int DeleteAction = 3;

        public DataAccessServiceBase()
        {
            _cachingService = MefService.GetExportedValue<ICachingService>();
        }

        /// <summary>
        /// The database service is resolved on first use rather than in the constructor.
        /// </summary>
        public IDatabaseService DbService => _dbService ?? (_dbService = MefService.GetExportedValue<IDatabaseService>());

        /// <summary>
        /// When greater than 0, this replaces the action that GetAction would otherwise compute.
        /// </summary>
        protected int ActionOverride { get; set; }

        public virtual IDto Get(object[] parameterValues)
        {
            var obj = new T();
            var classMetadata = DtoClassMetadata.GetDtoMetadata(typeof(T));
            var sp = classMetadata.GetSingleStoredProcedure;
            var storedProcedureName = sp.StoredProcedureName;
            var parameterNames = sp.ParameterNames;

            var dataSet = DbService.ExecuteProcedureDataSet(storedProcedureName, parameterNames, parameterValues);

            if (dataSet.Tables.Count == 0) throw new DatabaseException("Unexpected table count in result set from " + storedProcedureName + ".");

            var propsWithDbTable = classMetadata.Properties.Values.Where(p => p.DbTableAttribute != null).ToList();

            if (propsWithDbTable.Count > 0)
            {
                // if all collections have a table number assigned, use index based table mapping
                if (propsWithDbTable.All(x => x.DbTableAttribute.TableNumber != 0))
                {
                    DataRow row = null;
                    if (dataSet.Tables[0].Rows.Count != 0) row = dataSet.Tables[0].Rows[0];

                    obj = (T)CreateObject(classMetadata, row);
                }

                foreach (var prop in propsWithDbTable)
                {
                    // Table numbers must fall within the returned set of tables. For example, with
                    // 3 tables, numbers 0 to 2 are accepted.
                    if (prop.DbTableAttribute.TableNumber >= dataSet.Tables.Count)
                        throw new DatabaseException(
                            $"DataAccessService: Unexpected value for Table {prop.DbTableAttribute.TableNumber} in DbTable attribute for type {classMetadata.Type.FullName}.");
                    //lazy initializing the list x
                    dynamic list = Activator.CreateInstance(prop.Type);
                    // set property value to the list
                    prop.PropertyInfo.SetValue(obj, list);

                    var dt = dataSet.Tables[prop.DbTableAttribute.TableNumber];

                    if (dt.Rows.Count <= 0) continue;

                    // Assume the generic list (eg. BindingList<MediaDto>) only has one generic argument (eg. MediaDto)
                    var nestedDtoType = prop.Type.GetGenericArguments()[0];
                    var nestedClassMetadata = DtoClassMetadata.GetDtoMetadata(nestedDtoType);

                    foreach (DataRow row in dt.Rows)
                    {
                        dynamic dto = CreateObject(nestedClassMetadata, row);
                        list.Add(dto);
                    }
                }
            }
            else
            {
                // No IsCollection propertys in type
                // If no rows found, return object with default values:
                if (dataSet.Tables[0].Rows.Count == 0) return CreateObject(classMetadata, null);
                // Extra rows are only logged, and the first row is used.
                if (dataSet.Tables[0].Rows.Count > 1) Log.Error("DataAccessService: Multiple values returned when only one value expected for a GET operation in " + storedProcedureName + ".");

                var row = dataSet.Tables[0].Rows[0];

                obj = (T)CreateObject(classMetadata, row);
            }

            // Marking the object clean after all setters have run keeps freshly loaded data from
            // counting as a change.
            obj.SetClean();

            obj.IsLinkedToDatabase = true;
            return obj;
        }

        public virtual BindingList<T> GetCollection(object[] parameterValues)
        {
            var classMetadata = DtoClassMetadata.GetDtoMetadata(typeof(T));
            var storedProcedureName = classMetadata.GetMultipleStoredProcedure.StoredProcedureName;

            // Only collection types marked as cachable are looked up, and a cache hit skips the
            // database entirely.
            if (classMetadata.CachableCollection != null) // Try to get collection from cache
            {
                var cachedCollectionList = _cachingService.GetCachedCollection(storedProcedureName, classMetadata.CachableCollection.IsStaticData);
                if (cachedCollectionList != null)
                {
                    // return requested collection if returned from cache
                    return cachedCollectionList as BindingList<T>;
                }
            }

            var collectionList = new BindingList<T>();

            var parameterNames = classMetadata.GetMultipleStoredProcedure.ParameterNames;

            var dataSet = DbService.ExecuteProcedureDataSet(storedProcedureName, parameterNames, parameterValues);
            var dataTable = dataSet.Tables[0];
            // Each row becomes its own DTO in table order. An empty table gives an empty list.
            var objList = (from DataRow row in dataTable.Rows select CreateObject(classMetadata, row)).Cast<T>().ToList();

            foreach (var dtoInterface in objList)
            {
                dtoInterface.SetClean();
                dtoInterface.IsLinkedToDatabase = true;

                collectionList.Add(dtoInterface);
            }

            if (classMetadata.CachableCollection != null)
            {
                var listToCache = collectionList as BindingList<IDto>; // Implicit cast fails
                _cachingService.SetCachedCollection(storedProcedureName, listToCache);
            }

            return collectionList;
        }

        public virtual object Delete(IDto sourceDto)
        {
            ActionOverride = DeleteAction;
            try
            {
                return Update(sourceDto);
            }
            finally
            {
                ActionOverride = 0;
            }
        }

        public virtual object Update(IDto sourceDto)
        {
            // Delete sets ActionOverride before calling here, so a delete runs even when the DTO
            // has no unsaved changes. Any other call with a clean DTO returns 0 without touching
            // the database.
            if (ActionOverride != DeleteAction && !sourceDto.IsDirty)
            {
                Log.Debug("Update called on " + sourceDto.GetType().Name + " but IsDirty is false. No changes saved.");
                return 0;
            }

            var classMetadata = DtoClassMetadata.GetDtoMetadata(typeof(T));

            var parameterList = BuildParametersUsingDtoValues(sourceDto, classMetadata).ToList(); // StoredProcParameter

            var names = new List<string>();
            var values = new List<object>();

            foreach (var parameter in parameterList)
            {
                names.Add(parameter.ParameterName);
                values.Add(parameter.ParameterValue);
            }

            // Determine return status from the returned dataset
            var storedProcName = classMetadata.UpdateStoredProcedure.StoredProcedureName;

            Log.Debug("Executing: " + storedProcName);
            var dsResult = DbService.ExecuteProcedureDataSet(storedProcName, names.ToArray(), values.ToArray());

            object returnValue = 0;

            // CreateStoredProcParameterObject prefixes "Action" with "pv", so this finds the
            // action parameter only when the update procedure declares one. Only then is the first
            // result set read as a status row.
            var returnValueParam = parameterList.FirstOrDefault(o => o.ParameterName == "pvAction");

            if (returnValueParam != null)
            {
                // We have a ReturnValue parameter. Check resultset
                if (dsResult.Tables.Count == 0)
                    throw new DatabaseException("Unable to determine result status from " + storedProcName + ".");
                if (dsResult.Tables[0].Rows.Count == 0)
                    throw new DatabaseException("Unable to determine result status from " + storedProcName + ".");
            }

            DataRow row = null;
            if (dsResult.Tables.Count > 0 && returnValueParam != null)
            {
                // Retrieve ReturnValue from result set
                row = dsResult.Tables[0].Rows[0];

                // A ReturnValue of 0 means success. The column must arrive as an int, or this cast
                // throws.
                var success = (int) row["ReturnValue"] == 0;
                if (!success)
                {
                    // read failure reason
                    var reason = row["ErrorMessage"] as string;
                    var ex = new DatabaseException(reason);

                    // Throws exception
                    throw DbService.CleanAndLogException(ex, storedProcName, "Update");
                }
            }

            // A status row with at least three columns is read as an insert result, and its third
            // column (index 2) is written back to the key property. For example, a row of (0, "",
            // 57) gives the DTO key 57.
            if (dsResult.Tables.Count > 0 && row != null && !(dsResult.Tables[0].Columns.Count < 3) && returnValueParam != null)
            {
                // Insert: IdKey returned from database
                if (classMetadata.KeyProperty == null)
                    throw new ApplicationException("DbColumn attribute with IsKey value set to true not found in type " + classMetadata.Type.FullName + ".");
                classMetadata.KeyProperty.PropertyInfo.SetValue(sourceDto, row[2]);
            }

            // After a successful call the DTO counts as saved and linked, so a following Update
            // without changes does nothing.
            sourceDto.SetClean();

            sourceDto.IsLinkedToDatabase = true;

            if (classMetadata.CachableCollection != null)
            {
                // Any saved change to a cachable type drops the cached entry so later reads go
                // back to the database. The cache is keyed by the collection's Get procedure; a
                // queued message tells the other computers' caches to drop it too. A type with no
                // Get procedure for collections is keyed by its Update procedure.
                var cacheKey = classMetadata.ClassAttributes.OfType<StoredProcedureAttribute>().FirstOrDefault(a => a.StoredProcedureType == StoredProcedureTypeEnum.GetMultiple)?.StoredProcedureName ?? storedProcName;
                _cachingService.RemoveCollectionFromCache(cacheKey);
                MefService.GetExportedValue<IDataService>()?.Update(new MessageQueueDto { MessageTypeId = 1, MessageKey = cacheKey, MessageDate = DateTime.Now });
            }

            return returnValue;
        }

        public virtual IDto SerializeFromXml(object[] parameterValues)
        {
            T objDto;

            // First 'pv' is the XML File Name
            string xmlLocation;

            // The first parameter value is used as the file name. With no parameters, the file
            // declared in T's metadata is used.
            if (parameterValues.Length != 0)
                xmlLocation = parameterValues[0] as string;
            else
            {
                var classMetadata = DtoClassMetadata.GetDtoMetadata(typeof(T));
                xmlLocation = classMetadata.XmlFile.FileName;
            }

            if (string.IsNullOrEmpty(xmlLocation))
                throw new ArgumentException("Source File name not provided to serialize.", nameof(parameterValues));

            // The config marker resolves to the application's dbconfig file, which is created with
            // default values if it does not yet exist.
            if (xmlLocation == ConfigFileMagicString) xmlLocation = GetConfigSourceFile();
            var serializer = new XmlSerializer(typeof(T));

            using (var reader = XmlReader.Create(xmlLocation))
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                objDto = (T) serializer.Deserialize(reader);
                objDto.SetClean();
                objDto.IsLinkedToDatabase = true;
            }

            return objDto;
        }

        // Parameter 0: Stream object containing XML stream
        public virtual IDto SerializeFromXmlStream(MemoryStream stream)
        {
            // A null stream is rejected before any reader is created.
            if (stream == null) throw new ArgumentNullException(nameof(stream), "No xml stream provided to serialize.");

            T objDto;
            var serializer = new XmlSerializer(typeof(T));

            using (var reader = XmlReader.Create(stream)) objDto = (T) serializer.Deserialize(reader);

            objDto.SetClean();
            objDto.IsLinkedToDatabase = true;

            return  objDto;
        }

        public virtual bool DeserializeToXml(object[] parameterValues)
        {
            // Parameter 0: Source IDto
            var sourceDto = parameterValues[0] as IDto;
            if (sourceDto == null)
                throw new ArgumentException("Source XML object not provided to deserialize.", nameof(parameterValues));

            //  Parameter 1: XML File Name
            string xmlSaveLocation;

            // The second parameter value is the target file. Without one, the file declared in T's
            // metadata is used.
            if (parameterValues.Length > 1)
                xmlSaveLocation = parameterValues[1] as string;
            else
            {
                var classMetadata = DtoClassMetadata.GetDtoMetadata(typeof(T));
                xmlSaveLocation = classMetadata.XmlFile.FileName;
            }

            if (string.IsNullOrEmpty(xmlSaveLocation) && parameterValues.Length != 0)
                xmlSaveLocation = parameterValues[1] as string;

            if (xmlSaveLocation == null)
                throw new ArgumentException("Target File name not provided to deserialize.", nameof(parameterValues));

            // Config files are written to the application's configured path, and localhost
            // credentials are cleared first.
            if (xmlSaveLocation == ConfigFileMagicString) // save as config file
            {
                var applicationService = MefService.GetExportedValue<ApplicationService>();
                xmlSaveLocation = applicationService.DbConfigFile;
                // This clears the credentials on the DTO object itself, not only in the file, so
                // the in-memory profile loses them too.
                SanitizeLocalhost(sourceDto);
            }

            var serializer = new XmlSerializer(typeof(T));
            var xmlSettings = new XmlWriterSettings
            {
                Indent = true,
                NewLineHandling = NewLineHandling.Entitize
            };

            // ReSharper disable once AssignNullToNotNullAttribute
            using (var writer = XmlWriter.Create(xmlSaveLocation, xmlSettings))
            {
                serializer.Serialize(writer, sourceDto);
                writer.Close();
            }

            sourceDto.SetClean();
            return true;
        }

        protected List<RoutineParameterDto> GetRoutineParameters(DtoClassMetadata classMetadata, string routineName)
        {
            // Get Routine Parameter information:
            var names = new[] { "pvRoutineName" };
            object[] values = { routineName };
                
            var plist = classMetadata.ParameterMetaData;
            var classMetadataParam = DtoClassMetadata.GetDtoMetadata(typeof(RoutineParameterDto));

            if (plist == null)
            {
                // The parameter list comes from the database's own metadata for the named routine.
                var dataSetParms = DbService.ExecuteProcedureDataSet("sp_SYS_GetRoutineMetaData", names, values);
                var dataTableParms = dataSetParms.Tables[0];

                plist = new List<RoutineParameterDto>();

                foreach (DataRow paramRow in dataTableParms.Rows)
                {
                    var param = (RoutineParameterDto)CreateObject(classMetadataParam, paramRow);

                    // The "pv" prefix is stripped so that routine parameter names compare directly
                    // with DbColumn names. CreateStoredProcParameterObject adds it back, so
                    // "pvMediaId" becomes "MediaId" and then "pvMediaId" again.
                    if (param.ParameterName.StartsWith(ParameterPrefix))
                        param.ParameterName = param.ParameterName.Substring(ParameterPrefix.Length);

                    plist.Add(param);
                }

                // Parameter metadata is stored on the shared class metadata, so the metadata
                // procedure runs only the first time for each DTO type.
                classMetadata.ParameterMetaData = plist;
            }

            return plist;
        }

        protected IEnumerable<StoredProcParameter> BuildParametersUsingDtoValues(IDto sourceDto, DtoClassMetadata classMetadata)
        {
            // if none exist, pull from database
            var plist = classMetadata.ParameterMetaData ?? GetRoutineParameters(classMetadata, classMetadata.UpdateStoredProcedure.StoredProcedureName);

            // initialize params list
            var parameterList = new List<StoredProcParameter>();

            // Validate routine parameters - Besides cross-referencing them we also:
            // Save routine parameters not associated with a DTO directly into the paramList
            // Save routine parameters associated with a DTO into the matchedPropertyNames list
            // Save routine parameters associated with a DTO into the paramList
            // We expect each param name belongs to a DTO property
            foreach (var param in plist)
            {
                //  reference this list of column names with the property names specified earlier
                var parameterName = param.ParameterName;

                StoredProcParameter paramObject = null;

                // look for param against regular property attributes
                var match = from property in classMetadata.Properties.Values
                            where property.DbColumnAttribute != null && !property.DbColumnAttribute.IgnoreOnUpdate
                            where property.DbColumnAttribute.ColumnName.Equals(parameterName, StringComparison.CurrentCultureIgnoreCase)
                            select property;

                // When several properties map to the same column name, the last one wins. Each
                // routine parameter still yields exactly one entry.
                foreach (var property in match)
                {
                    object value = sourceDto.GetPropertyValue(property.PropertyName) ?? DBNull.Value;

                    // convert to correct db datatype if specified in attribute set
                    if (value != DBNull.Value && property.DbColumnAttribute.DbType != null)
                        value = sourceDto.ConvertValue(value, property.PropertyInfo.Name, property.PropertyInfo.PropertyType, property.DbColumnAttribute.DbType);

                    // An empty string becomes null here, and CreateStoredProcParameterObject then
                    // sends it as DBNull.
                    if (value is string && value.ToString() == "" && property.DbColumnAttribute.EmptyStringIsNull)
                        value = null;

                    // A zero int is likewise sent as DBNull when the attribute asks for it.
                    if (value is int && int.Parse(value.ToString()) == 0 && property.DbColumnAttribute.ZeroIntIsNull)
                        value = null;

                    if (sourceDto is CustomFieldDataDto && value is string)
                        value = DbService.EscapeString(value.ToString());  // special case: CustomField data needs escaping for single quotes

                    paramObject = CreateStoredProcParameterObject(property.DbColumnAttribute.ColumnName, value);
                }

                // Check for Default DB Column name, otherwise match to value directly from the parameter list
                if (paramObject == null)
                {
                    // "Action" is computed by GetAction: 1 inserts, 2 updates and 3 deletes.
                    if (parameterName == "Action")
                    {
                        var action = GetAction(sourceDto, classMetadata);
                        paramObject = CreateStoredProcParameterObject("Action", action);
                    }
                    else if (parameterName == "CurrentUserId")
                    {
                        // Without a current user the parameter is sent as DBNull.
                        var value = DbService.AppUserId.HasValue ? (object)DbService.AppUserId.Value : null;
                        paramObject = CreateStoredProcParameterObject(parameterName, value);
                    }
                    else if (parameterName == "ResultKey")
                    {
                        // ResultKey is sent as DBNull. Its value is not taken from the DTO.
                        paramObject = CreateStoredProcParameterObject(parameterName, null);
                    }
                }

                // The parameterObject should now not be null, since if this param has not been matched to a db column or sourced with a default value, then the system default has been used.
                // If it is null here, the system default was not specified.
                if (paramObject != null)
                {
                    parameterList.Add(paramObject);
                }
                else
                {
                    throw new DatabaseException($"The DTO ({sourceDto}) does not define a DbColumn attribute to satisfy routine parameter \"{parameterName}\".");
                }
            }

            // Local parameter count is less than routine parameter count
            if (parameterList.Count < plist.Count)
                throw new DatabaseException("The DTO does not contain enough properties to satisfy all routine parameters.");
            // Local parameter count is greater than routine parameter count
            if (parameterList.Count > plist.Count)
                throw new DatabaseException("The DTO defines more parameters than required by the routine.");

            return parameterList;
        }

        protected StoredProcParameter CreateStoredProcParameterObject(string parameterName, object value)
        {
            var parameterObject = new StoredProcParameter
            {
                ParameterName = parameterName.StartsWith(ParameterPrefix) ? parameterName : ParameterPrefix + parameterName,

                // If value is null, set Database value to Null
                ParameterValue = value ?? DBNull.Value
            };

            return parameterObject;
        }

        protected int GetAction(IDto dto, DtoClassMetadata classMetadata)
        {
            // An override set by Delete takes precedence over every other rule, so the Action
            // parameter sent to the procedure is DeleteAction whatever the DTO's link state or
            // IsDeleted value.
            if (ActionOverride > 0) return ActionOverride;
            // A DTO not yet loaded from or saved to the database is always inserted.
            if (!dto.IsLinkedToDatabase) return InsertAction;

            // If property IsDeleted = true, do a DELETE, else do an Update
            if (classMetadata.Properties.ContainsKey("IsDeleted"))
            {
                var isDeleted = dto.GetPropertyValue("IsDeleted");
                if (true.Equals(isDeleted)) return DeleteAction;
            }

            return UpdateAction;
        }

        protected IDto CreateObject(DtoClassMetadata classMetadata, DataRow row)
        {
            dynamic obj = Activator.CreateInstance(classMetadata.Type);
            if (row != null)
            {
                // Iterate through properties with DbColumn attributes.
                foreach (var prop in classMetadata.Properties.Values.Where(p => p.DbColumnAttribute != null))
                {
                    // A missing column or a DBNull value leaves the property at its DTO default,
                    // unless the attribute supplies a DefaultValue.
                    if (row.Table.Columns.Contains(prop.DbColumnAttribute.ColumnName) &&
                        !(DBNull.Value.Equals(row[prop.DbColumnAttribute.ColumnName])))
                    {
                        if (prop.DbColumnAttribute.DbType == null)
                        {
                            // Set the property to the value from the database without any conversion
                            try
                            {
                                prop.PropertyInfo.SetValue(obj, row[prop.DbColumnAttribute.ColumnName]);
                            }
                            catch (ArgumentException ex)
                            {
                                var msg = "Type mismatch between database column '" +
                                              prop.DbColumnAttribute.ColumnName + "' (" +
                                              row.Table.Columns[prop.DbColumnAttribute.ColumnName].DataType.FullName +
                                              ") and DTO property '" +
                                              prop.DbColumnAttribute.PropertyName + "' (" +
                                              prop.PropertyInfo.PropertyType.FullName + ").";
                                throw new DatabaseException(msg, ex);
                            }
                        }
                        else
                        {
                            // After pulling the value from the database, convert it as specified in the dbType field
                            prop.PropertyInfo.SetValue(obj, obj.ConvertValue(row[prop.DbColumnAttribute.ColumnName],
                                    prop.PropertyInfo.Name, prop.DbColumnAttribute.DbType,
                                    prop.PropertyInfo.PropertyType));
                        }
                    }
                    else if (prop.DbColumnAttribute.DefaultValue != null)
                    {
                        // Insert the default value, if one was specified as an attribute
                        prop.PropertyInfo.SetValue(obj, prop.DbColumnAttribute.DefaultValue);
                    }
                }

                // Only objects built from a real row are linked. A null row gives a default object
                // that GetAction would later insert.
                obj.IsLinkedToDatabase = true;
            }
            obj.SetClean();

            return obj;
        }

        // Overridden by classes that implement custom SET logic.
        public virtual object Set(IDto sourceDto)
        {
            // Services that support Set must override this method, because the base class always
            // throws.
            throw new NotImplementedException("A Set data access request must be overridden in a custom DataAccessService");
        }

        /// <summary>
        /// Returns the path to an application instance's dbconfig xml file to populate the MtdbConfigDto.
        /// </summary>
        private string GetConfigSourceFile()
        {
            var applicationService = MefService.GetExportedValue<ApplicationService>();
            var serializaFile = applicationService.DbConfigFile;

            // When no config file is known, an empty MtdbConfigDto is written to the expected path
            // so the read that follows has a file to open.
            if (string.IsNullOrEmpty(serializaFile))
            {
                var config = new MtdbConfigDto();
                object[] p = {config, applicationService.ExpectedDbConfigFilePath};

                DeserializeToXml(p);
                serializaFile = applicationService.ExpectedDbConfigFilePath;
            }

            return serializaFile;
        }

        private void SanitizeLocalhost(IDto configDto)
        {
            var config = configDto as MtdbConfigDto;
            if (config != null)
            {
                // Only profiles whose server address is exactly "localhost" are stripped. The
                // comparison is case-sensitive.
                foreach (var profile in config.DatabaseProfiles.Where(p => p.ServerAddress == "localhost"))
                {
                    // Do not save this profile's user ID and password - this profile is exported
                    // to enable database configuration sharing across MTDB installations.  
                    // We don't want the user name and password stored for this database profile in case it is viewed.
                    profile.ServerUid = null;
                    profile.ServerPwd = null;
                }
            }
        }

        protected static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);
    }
}
