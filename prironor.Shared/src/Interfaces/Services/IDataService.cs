/*
 * Main data facade. It exposes the current user and database profile and offers typed reads and
 * writes over DTOs. Generic members require T to be a class that implements IDto and has a
 * parameterless constructor. Each synchronous generic member has a Task-returning Async twin.
 * Parameters are passed as params object arrays, so values can be listed inline. Command and
 * CommandAsync run an IDataCommand, which receives both the data and database services. Other
 * members handle login, preferences, raw DataSets, string escaping, the last-run statement log and
 * the server version.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;

namespace prironor.Shared.Interfaces.Services
{
    public interface IDataService
    {
        int CurrentUserId { get; }
        string CurrentUserName { get; }
        string CurrentUserFullName { get; }
        bool CurrentUserIsAdmin { get; }
        string CurrentDatabaseFolderName { get; }
        string CurrentDatabaseProfileName { get; }
        int CurrentLocalServerPort { get; }
        DatabaseProfileDto CurrentDatabaseProfile { get; }

        T Get<T>(params object[] parameterValues) where T : class, IDto, new();
        /// <summary>
        /// Takes a procedure name with separate arrays of parameter names and values.
        /// </summary>
        DataSet GetRawDataSet(string procName, string[] parameterNames, object[] parameterValues);
        /// <summary>
        /// Overload that takes a name and a raw SQL statement instead of procedure parameters.
        /// </summary>
        DataSet GetRawDataSet(string name, string sqlStatement);
        Task<T> GetAsync<T>(params object[] parameterValues) where T : class, IDto, new();
        BindingList<T> GetCollection<T>(params object[] parameterValues) where T : class, IDto, new();
        Task<BindingList<T>> GetCollectionAsync<T>(params object[] parameterValues) where T : class, IDto, new();
        IResult Command(IDataCommand dataCommand);
        Task<IResult> CommandAsync(IDataCommand dataCommand);
        IResult Delete<T>(T sourceDto) where T : class, IDto, new();
        Task<IResult> DeleteAsync<T>(T sourceDto) where T : class, IDto, new();
        IResult Update<T>(T sourceDto) where T : class, IDto, new();
        Task<IResult> UpdateAsync<T>(T sourceDto) where T : class, IDto, new();
        T SerializeFromXml<T>(params object[] parameterValues) where T : class, IDto, new();
        Task<T> SerializeFromXmlAsync<T>(params object[] parameterValues) where T : class, IDto, new();
        T SerializeFromXmlStream<T>(System.IO.MemoryStream stream) where T : class, IDto, new();
        Task<T> SerializeFromXmlStreamAsync<T>(System.IO.MemoryStream stream) where T : class, IDto, new();
        /// <summary>
        /// Returns a bool rather than a DTO, unlike the SerializeFrom members.
        /// </summary>
        bool DeserializeToXml<T>(params object[] parameterValues) where T : class, IDto, new();
        Task<bool> DeserializeToXmlAsync<T>(params object[] parameterValues) where T : class, IDto, new();
        bool ConvertMtdbXmlToConfig(string filePath);
        /// <summary>
        /// Takes the login profile typed only as IDto.
        /// </summary>
        void SetLoginCredentials(IDto profileDto);
        void SetUseServerCredentials();
        void Logout();
        string GetReportConnectionString();
        UserPreferenceDto GetPreference(prironor.Enum.Preference key);
        IResult SetPreference(UserPreferenceDto preferenceDto);
        IResult RefreshAllPreferences();
        /// <summary>
        /// Escapes a string value. IDatabaseService declares the same signature.
        /// </summary>
        string EscapeString(string value);
        List<LastRunStatementDto> GetLastStatements();
        void ClearLastStatements();
        /// <summary>
        /// fullVersionString defaults to true. IDatabaseService splits this into GetServerVersion
        /// and GetServerVersionNumber.
        /// </summary>
        string GetServerVersion(bool fullVersionString = true);
    }
}
