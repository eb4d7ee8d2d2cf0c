/*
 * Acts as a facade that sends generic DTO operations to a per-type data access service from
 * DataAccessServiceFactory. Raw SQL, credentials, version and query-history calls go to the
 * injected IDatabaseService. Get, GetCollection and the XML methods throw
 * DataAccessUndefinedException when no handler is registered for T, while Delete and Update turn
 * that case, and any handler exception, into AppError or DbError results. Each Async variant wraps
 * its sync call in Task.Run, so all of them share the same DatabaseSvc. Preferences go through a
 * PreferenceService created lazily with this instance, and it calls back into GetCollection and
 * Update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Threading.Tasks;
using MySqlConnector;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Exceptions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.Server;
using prironor.DataAccess.DataCommands;

namespace prironor.DataAccess.Services {
    /// <summary>
    /// Exported through MEF as IDataService, and the importing constructor supplies the database
    /// service.
    /// </summary>
    [Export(typeof(IDataService))]
    public class DataService : MtServiceBase, IDataService {
        #region Constants
        /// <summary>
        /// CurrentUserIsAdmin compares the current user name against this value.
        /// </summary>
        public const string AdminUserName = "mtadmin";
        public const string RootUserName = "root";
        public const string SystemUserName = ".system";
        #endregion

        #region Constructor(s)
        [ImportingConstructor]
        public DataService(IDatabaseService databaseSvc) {
            DatabaseSvc = databaseSvc;
        }
        #endregion

        #region Data Elements
        private IDatabaseService DatabaseSvc { get; }
        private IPreferenceService PreferenceSvc { get; set; }
        #endregion

        #region Active User Information

        /// <summary>
        /// Falls back to -1 when the database service has no application user id set.
        /// </summary>
        public int CurrentUserId => DatabaseSvc.AppUserId ?? -1;

        public string CurrentUserName => DatabaseSvc.AppUserName ?? "Unknown";

        public string CurrentUserFullName => DatabaseSvc.AppUserFullName;

        /// <summary>
        /// The comparison uses current culture and ignores case, so "MTADMIN" counts as admin; the
        /// "Unknown" fallback name makes this false.
        /// </summary>
        public bool CurrentUserIsAdmin => CurrentUserName.Equals(AdminUserName, StringComparison.CurrentCultureIgnoreCase);
        #endregion

        #region Database Credentials

        public string CurrentDatabaseFolderName => DatabaseSvc.DbFolder ?? "Not Set";

        public string CurrentDatabaseProfileName => DatabaseSvc.DbProfileName ?? "Not Set";

        /// <summary>
        /// The port is held as text: "3306" yields 3306, while null, empty or non-numeric text
        /// yields -1.
        /// </summary>
        public int CurrentLocalServerPort =>
            int.TryParse(DatabaseSvc.DbServerPort, out var result) ? result : -1;

        public DatabaseProfileDto CurrentDatabaseProfile => DatabaseSvc.CurrentProfile;

        #endregion

        #region Get Collection/Get

        /// <summary>
        /// Looks up the handler registered for T and passes the parameter values through unchanged.
        /// The result is cast with as, so a handler that returns another type yields null rather
        /// than throwing.
        /// </summary>
        public T Get<T>(params object[] parameterValues) where T : class, IDto, new() {
            var daSvc = DataAccessServiceFactory.GetDataAccessService<T>();
            if (daSvc == null) throw new DataAccessUndefinedException();
            return daSvc.Get(parameterValues) as T;
        }

        /// <summary>
        /// Names and values are parallel arrays, matched by position.
        /// </summary>
        public DataSet GetRawDataSet(string procName, string[] parameterNames, object[] parameterValues)
         => DatabaseSvc.ExecuteProcedureDataSet(procName, parameterNames, parameterValues);

        /// <summary>
        /// The database service takes the statement first and the name second, so the order is
        /// swapped when the call is forwarded.
        /// </summary>
        public DataSet GetRawDataSet(string name, string sqlStatement) 
         => DatabaseSvc.ExecuteStatementDataset(sqlStatement, name);

        /// <summary>
        /// Runs on a thread-pool thread; a DataAccessUndefinedException surfaces only when the task
        /// is awaited.
        /// </summary>
        public Task<T> GetAsync<T>(params object[] parameterValues) where T : class, IDto, new()
            => Task.Run(() => Get<T>(parameterValues));

        /// <summary>
        /// Failures are returned, not thrown: with no handler the result is AppError, a handler
        /// exception gives DbError with its message, and success gives Ok.
        /// </summary>
        public IResult Delete<T>(T sourceDto) where T : class, IDto, new() {
            var daSvc = DataAccessServiceFactory.GetDataAccessService<T>();
            if (daSvc == null) {
                var ex = new DataAccessUndefinedException();
                return new AppError(ex.Message, ex);
            }
            try {
                daSvc.Delete(sourceDto);
            }
            catch (Exception e) {
                return new DbError(e.Message, e);
            }
            return new Ok();
        }

        public Task<IResult> DeleteAsync<T>(T sourceDto) where T : class, IDto, new()
            => Task.Run(() => Delete(sourceDto));

        public IResult Update<T>(T sourceDto) where T : class, IDto, new() {
            var daSvc = DataAccessServiceFactory.GetDataAccessService<T>();
            if (daSvc == null) {
                var ex = new DataAccessUndefinedException();
                return new AppError(ex.Message, ex);
            }
            try {
                daSvc.Update(sourceDto);
            }
            catch (Exception e) {
                return new DbError(e.Message, e);
            }
            return new Ok();
        }

        public Task<IResult> UpdateAsync<T>(T sourceDto) where T : class, IDto, new()
            => Task.Run(() => Update(sourceDto));

        /// <summary>
        /// Returns the handler's BindingList directly, with no copy, so callers bind to the same
        /// list instance.
        /// </summary>
        public BindingList<T> GetCollection<T>(params object[] parameterValues) where T : class, IDto, new() {
            var daSvc = DataAccessServiceFactory.GetDataAccessService<T>();
            if (daSvc == null) throw new DataAccessUndefinedException();
            return daSvc.GetCollection(parameterValues);
        }

        public Task<BindingList<T>> GetCollectionAsync<T>(params object[] parameterValues) where T : class, IDto, new()
            => Task.Run(() => GetCollection<T>(parameterValues));

        #endregion

        #region Database Credentials
        public string EscapeString(string value) => DatabaseSvc.EscapeString(value);

        /// <summary>
        /// Only a DatabaseProfileDto is accepted; any other type, and null, raise
        /// ArgumentException. The handler's Set result is unboxed as bool, and false raises
        /// ApplicationException.
        /// </summary>
        public void SetLoginCredentials(IDto profileDto) {
            if (profileDto is DatabaseProfileDto dpDto) {
                if (!(bool)Set<DatabaseProfileDto>(dpDto))
                    throw new ApplicationException("Custom DataAccessService for setting credentials failed.");
            } else {
                throw new ArgumentException("A DatabaseProfileDto must be provided.", nameof(profileDto));
            }
        }

        public void SetUseServerCredentials() {
            // The server service is resolved from the MEF container at call time rather than
            // injected through the constructor.
            var serverSvc = MefService.GetExportedValue<IServerService>(); // Ok, providing reference to server service is ugly
            var serverDto = serverSvc.GetIniSettings();
            // Only the folder, bind address and port come from the server ini settings; the other
            // profile fields keep their default values.
            var dbUserDto = new DatabaseProfileDto {
                DatabaseFolder = serverDto.ServerFolder,
                ServerAddress = serverDto.ServerBindAddress,
                ServerPort = serverDto.ServerPort
            }; 
            SetLoginCredentials(dbUserDto);
        }

        public void Logout() {
            // A user id of 0 skips logout. The LogoutCommand runs through Command, and its result
            // is discarded.
            if (CurrentUserId == 0) return;
            Log.Info($"Logging out user {CurrentUserName}...");
            Command(new LogoutCommand(CurrentUserId));
            Log.Info($"User {CurrentUserName} logged out.");
        }
        #endregion

        #region Commands
        public string GetReportConnectionString() => DatabaseSvc.GetReportConnectionString();

        /// <summary>
        /// The command receives both this service and the database service, so it can combine
        /// DTO-level calls with raw database access.
        /// </summary>
        public IResult Command(IDataCommand commandObject) 
            => commandObject.Execute(this, DatabaseSvc);

        public Task<IResult> CommandAsync(IDataCommand commandObject)
            => Task.Run(() => commandObject.Execute(this, DatabaseSvc));

        /// <summary>
        /// The database service converts the file into a DTO. That DTO becomes the single parameter
        /// of the MtdbConfigDto handler's DeserializeToXml, and its bool is returned.
        /// </summary>
        public bool ConvertMtdbXmlToConfig(string filePath) {
            var dto = DatabaseSvc.ConvertMtdbXmlToConfig(filePath);
            return DeserializeToXml<MtdbConfigDto>(dto);
        }

        #endregion

        #region Xml Handling

        public T SerializeFromXml<T>(params object[] parameterValues) where T : class, IDto, new() {
            var dataSvc = DataAccessServiceFactory.GetDataAccessService<T>();
            if (dataSvc == null) throw new DataAccessUndefinedException();
            return dataSvc.SerializeFromXml(parameterValues) as T;
        }

        public Task<T> SerializeFromXmlAsync<T>(params object[] parameterValues) where T : class, IDto, new()
            => Task.Run(() => SerializeFromXml<T>(parameterValues));

        public T SerializeFromXmlStream<T>(System.IO.MemoryStream stream) where T : class, IDto, new() {
            var dataSvc = DataAccessServiceFactory.GetDataAccessService<T>();
            if (dataSvc == null) throw new DataAccessUndefinedException();
            return dataSvc.SerializeFromXmlStream(stream) as T;
        }

        public Task<T> SerializeFromXmlStreamAsync<T>(System.IO.MemoryStream stream) where T : class, IDto, new()
            => Task.Run(() => SerializeFromXmlStream<T>(stream));

        public bool DeserializeToXml<T>(params object[] parameterValues) where T : class, IDto, new() {
            var dataSvc = DataAccessServiceFactory.GetDataAccessService<T>();
            if (dataSvc == null) throw new DataAccessUndefinedException();
            return dataSvc.DeserializeToXml(parameterValues);
        }

        public Task<bool> DeserializeToXmlAsync<T>(params object[] parameterValues) where T : class, IDto, new()
            => Task.Run(() => DeserializeToXml<T>(parameterValues));

        #endregion

        #region Query History
        public List<LastRunStatementDto> GetLastStatements() => DatabaseSvc.GetLastStatements();

        public void ClearLastStatements() => DatabaseSvc.ClearLastStatements();

        #endregion

        #region Build Information
        /// <summary>
        /// Passing false returns only the version number. The default true returns the full version
        /// string.
        /// </summary>
        public string GetServerVersion(bool fullVersionString = true) {
            if (!fullVersionString) return DatabaseSvc.GetServerVersionNumber();
            return DatabaseSvc.GetServerVersion();
        }
        #endregion

        #region Preferences

        /// <summary>
        /// Each preference method first makes sure the PreferenceService exists before delegating
        /// to it.
        /// </summary>
        public UserPreferenceDto GetPreference(Preference key) {
            InitializePreferences();
            return PreferenceSvc.GetPreference(key);
        }

        public IResult SetPreference(UserPreferenceDto preferenceDto) {
            InitializePreferences();
            return PreferenceSvc.SetPreference(preferenceDto);
        }

        public IResult RefreshAllPreferences() {
            InitializePreferences();
            return PreferenceSvc.RefreshAllPreferences();
        }

        /// <summary>
        /// Creates one PreferenceService per DataService on first use and hands it this instance,
        /// so preference reads and writes use the same data access paths.
        /// </summary>
        private void InitializePreferences() {
            if (PreferenceSvc == null)
                PreferenceSvc = new PreferenceService(this);
        }
        #endregion

        #region Internals
        /// <summary>
        /// Used by SetLoginCredentials; it throws when no handler exists for T and returns the
        /// handler's untyped result.
        /// </summary>
        private object Set<T>(IDto sourceDto) where T : class, IDto, new() {
            var daSvc = DataAccessServiceFactory.GetDataAccessService<T>();
            if (daSvc == null) throw new DataAccessUndefinedException();
            return daSvc.Set(sourceDto);
        }
        #endregion
    }
}
