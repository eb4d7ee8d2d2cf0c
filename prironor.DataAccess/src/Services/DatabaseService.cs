/*
 * Wraps all MySQL access for the application through MySqlConnector. Every query method builds a
 * fresh connection from the current DatabaseProfileDto, records the statement in a short history,
 * fills a DataSet and turns any failure into a typed exception through CleanAndLogException. The
 * connection properties fill blank profile values lazily: the port and bind-address come from the
 * server ini, the default password from the app ini and the user id from a constant, and each is
 * written back into CurrentProfile. The injected ini service holds one current file, so every
 * reader selects its file first. The same class also checks application logins against user_sec
 * and converts the old profile file into MtdbConfigDto.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Exceptions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace prironor.DataAccess.Services
{
    /// <summary>
    /// Exported through MEF as the IDatabaseService implementation, and built through the importing
    /// constructor below.
    /// </summary>
    [Export(typeof(IDatabaseService))]
	public class DatabaseService : MtServiceBase, IDatabaseService
	{
		#region Declarations       

		private const string DefaultServerUid = "root";
		/// <summary>
		/// Fixed to false in the constructor; it gates LogMethodCall and the startup banner.
		/// </summary>
		private readonly bool _isMethodLoggingEnabled;

		private readonly IIniService _iniSvc;
		/// <summary>
		/// Cached by GetServerVersion after its first call and kept for the life of the service.
		/// </summary>
		private string _serverVersion;
		/// <summary>
		/// Script names that LogMethodCall skips, matched with exact, case-sensitive string
		/// equality.
		/// </summary>
		private readonly List<string> _neverLogMethodList;
		/// <summary>
		/// Backing field; CurrentProfile replaces a null here with an empty profile, so the
		/// property getters never see null.
		/// </summary>
		private DatabaseProfileDto _currentProfile;
		private readonly SecureString _defaultSecureServerPwd; //This is the default password (allows root user to login without typing a password)

		/// <summary>
		/// Rolling history of at most five statements. SetLastStatement adds to it before the
		/// connection opens, so a statement that fails is still recorded.
		/// </summary>
		private List<LastRunStatementDto> _lastStatements = new List<LastRunStatementDto>();

		/// <summary>
		/// Appended by CleanAndLogException to the missing-column and permission messages.
		/// </summary>
		private const string StdTagLine = "\n\nContact Support or see application error log for details.";
		private const string DuplicateData = "Attempted entry of duplicate data.";
		private const string ShutdownInProgress = "Server shutdown in progress.";
		private const string CannotConnectToServer = "Unable to connect to server. Be sure the server has been started and is accessible.\r\n\r\nIf the server is running as a Windows Service, you may need to use the Windows Control Panel to verify that the service has been started.";

		private const string TimeoutError = "The database server cancelled a query that was taking too long.\r\n\r\nIf you were using a search, consider including additional search criteria to limit the number of records that will be matched.";
		private const string MissingObject = "The database seems to be missing components that should already be installed. You may be able to correct this by using the \"Reload System Tables\" tool in the Database Toolkit.";
		private const string MissingColumn = "A database table is missing an expected column. This could happen if an upgrade failed, but the system started anyway. If you just upgraded, please restore your backup file and log in again.";
		private const string TableCrashedMySql = "The database server was shutdown incorrectly and an internal table is marked as crashed.\r\n\r\nPlease use the Maintain Tables tool in the Database Toolkit to Check and Repair tables in the \"Local Database Server\" database.";
		private const string TableCrashedMt = "The database server was shutdown incorrectly and an internal table is marked as crashed.\r\n\r\nPlease use the Maintain Tables tool in the Database Toolkit to Check and Repair tables in this database.";
		private const string PermissionDenied = "The database server was unable to modify or rename a database object due to a lack of permission or access rights.  This normally happens during an upgrade when another program is trying to use the database. Be sure no anti-virus program is scanning the database folder, and that no other programs are accessing database scripts.";
		private const string AuthenticationToServerFailed = "Unable to connect to server.\n\nIf this is a remote server, verify the profile settings are correct, especially the server username and password.";
		private const string AuthenticationFailed = "Unable to login.\n\n Verify the profile settings are correct.";
		private const string OutOfMemory = "The server has run out of memory performing this operation.\r\n\r\nPlease use the Server Utility to restart the server.";

		#endregion

		#region Constructors

		/// <summary>
		/// The order matters: the app ini is selected to read the default password, then
		/// RefreshServerConfig switches the ini service to the server ini, which the port and
		/// address checks at the end read from.
		/// </summary>
		[ImportingConstructor]
		public DatabaseService(IIniService iniSvc)
		{
			_isMethodLoggingEnabled = false;

			_iniSvc = iniSvc;
			// The default server password is the one the Server Utility uses: the SrvPwd setting of the app ini.
			_iniSvc.SetIniFile(ApplicationService.AppIniFile);
			// Read once here; DbServerPwd falls back to this value when a profile has neither a
			// secure nor a plain server password.
			_defaultSecureServerPwd = SecureStringService.ConvertToSecureString(_iniSvc.ReadValue("mysql", "SrvPwd") ?? string.Empty);
			RefreshServerConfig();
			_neverLogMethodList = new List<string>
			{
				"sp_SYS_GetUserLogin"
				, "sp_SYS_Log"
				, "sp_SYS_RaiseError"
				, "sp_SYS_ModifyEventLog"
				, "sp_SYS_LogDbError"
			};

			if (_isMethodLoggingEnabled)
			{
				Log.Debug("######################################################################");
				Log.Debug("              Method Logging Enabled in DatabaseService.cs            ");
				Log.Debug("######################################################################");
			}
			else Log.Debug("Method Logging Disabled (DB Service");

			// Reading these properties consults the server ini. Local profiles always take the ini
			// port, and an empty profile address takes the bind-address, so a missing ini setting
			// makes construction fail with DatabaseException.
			if (string.IsNullOrEmpty(DbServerPort))
			{
				throw new DatabaseException("Database Service Error: The port is not defined in the server configuration file.");
			}
			if (string.IsNullOrEmpty(DbServerAddress))
			{
				throw new DatabaseException("Database Service Error: The bind-address is not defined in the server configuration file.");
			}
		}


		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the last port number loaded from the XML file.  This is the port number used by ALL local server connections.  Any profile port number should be used for a remote server connection.
		/// </summary>
		public string DbServerPort
		{
			// Local profiles always reload the port from the server ini, replacing any stored
			// value; remote profiles keep their own port unless it is empty. The result is written
			// back to CurrentProfile, so reading this property changes the profile.
			get
			{
				if (CurrentProfile.IsLocalDatabase
					|| string.IsNullOrEmpty(CurrentProfile.ServerPort))
				{
					CurrentProfile.ServerPort = GetServerIniPort();
				}
				return CurrentProfile.ServerPort;
			}
			// Only RefreshServerConfig uses this, setting null so the next read reloads the value.
			private set { CurrentProfile.ServerPort = value; }
		}

		/// <summary>
		/// Gets the last bind_address loaded from the XML file.  This is the address used by ALL local server connections.  Any profile address should be used for a remote server connection.
		/// </summary>
		public string DbServerAddress
		{
			// Reads the server ini on every call. An empty profile address takes the ini value and
			// stores it in the profile. A profile address of "localhost" while the ini names some
			// other address returns the ini value without storing it. Any other profile address is
			// returned unchanged.
			get
			{
				string configIniAddress = GetServerIniBindAddress();
				string address;
				if (string.IsNullOrEmpty(CurrentProfile.ServerAddress))
				{
					CurrentProfile.ServerAddress = configIniAddress;
					address = configIniAddress;
				}
				else if ((CurrentProfile.ServerAddress == "localhost") && (configIniAddress != "localhost"))
				{
					//if bind-address was set to localhost in config (before they changed it to a specific IP address)
					address = configIniAddress;
				}
				else
				{
					address = CurrentProfile.ServerAddress;
				}
				return address;
			}
			private set { CurrentProfile.ServerAddress = value; }
		}

		public string DbServerUid
		{
			get
			{
				// An empty user id falls back to DefaultServerUid, and that value is stored in the
				// profile.
				if (string.IsNullOrEmpty(CurrentProfile.ServerUid))
				{
					CurrentProfile.ServerUid = DefaultServerUid;
				}
				return CurrentProfile.ServerUid;
			}
		}

		public SecureString DbServerPwd
		{
			get
			{
				// The secure password is resolved once per profile: a plain ServerPwd is
				// converted, otherwise the shared default is stored. Later changes to ServerPwd
				// are ignored while SecureServerPwd stays non-empty.
				if (CurrentProfile.SecureServerPwd == null || 0 == CurrentProfile.SecureServerPwd.Length)
				{
					CurrentProfile.SecureServerPwd = !string.IsNullOrEmpty(CurrentProfile.ServerPwd)
						? SecureStringService.ConvertToSecureString(CurrentProfile.ServerPwd)
						: _defaultSecureServerPwd;
				}
				return CurrentProfile.SecureServerPwd;
			}
		}

		/// <summary>
		/// Set only by VerifyAppCredentials when setCurrentUser is true, and null after a failed
		/// check.
		/// </summary>
		public int? AppUserId { get; private set; }

		/// <summary>
		/// With no folder in the profile, "mysql" is used, and GetConnectionString appends it as
		/// the Database.
		/// </summary>
		public string DbFolder => CurrentProfile.DatabaseFolder ?? "mysql";

		public string DbProfileName => CurrentProfile.ProfileName;

		public string AppUserName => CurrentProfile.AppUserName;

		public string AppUserFullName { get; private set; }

		private SecureString AppUserPassword => CurrentProfile.AppPassword;

		public DatabaseProfileDto CurrentProfile
		{
			// Lazily creates an empty profile. Assigning null is allowed, and the next read then
			// yields a fresh empty profile.
			get { return _currentProfile ?? (_currentProfile = new DatabaseProfileDto()); }

			set { _currentProfile = value; }
		}


		#endregion

		#region Public Methods

		/// <summary>
		/// Nulling the profile address and port makes the next reads of DbServerAddress and
		/// DbServerPort reload from the server ini. The ini service is left pointed at the server
		/// ini file.
		/// </summary>
		public void RefreshServerConfig()
		{
			DbServerAddress = null;
			DbServerPort = null;
			_iniSvc.SetIniFile(ApplicationService.ServerIniFile);
		}

		public void SetDatabaseCredentials(DatabaseProfileDto profileDto)
		{
			// A null profile skips logging but is still assigned below, so CurrentProfile then
			// hands out a new empty profile.
			if (profileDto is not null)
			{
				if (profileDto.IsLocalDatabase)
				{
					// DbServerPort is read here against the profile still current, before the new
					// one is assigned. The log line below also falls back to those current values
					// when the new profile has no address or port.
					profileDto.ServerPort = DbServerPort;
				}

				string creds = $"Database Set: {profileDto.ProfileName} ({profileDto.DatabaseFolder}) at {(profileDto.ServerAddress ?? DbServerAddress)}:{(profileDto.ServerPort ?? DbServerPort)}";

				Log.Debug(creds);
			}

			CurrentProfile = profileDto;
		}
		
		#region User Authentication

		public int? VerifyAppCredentials(bool setCurrentUser = true)
		{
			// Uses the current profile's application user name and password.
			return VerifyAppCredentials(AppUserName, AppUserPassword, setCurrentUser);
		}

		/// <summary>
		/// Looks up the active user_sec row for the name and then compares passwords. A null stored
		/// password accepts only an empty entered password; otherwise
		/// PasswordHashingService.ValidatePassword checks the entered text against the stored
		/// value. If no row is found, the result is null and the check counts as failed.
		/// </summary>
		public int? VerifyAppCredentials(string appUserName, SecureString appPassword, bool setCurrentUser)
		{
			Log.Info("Verifying user " + appUserName);
			bool success = false;
			int? userId = null;

			// The user name is passed through MySqlHelper.EscapeString before it is placed inside
			// the quoted literal.
			var stmt = "select id, userpass from user_sec where username = '" + MySqlHelper.EscapeString(appUserName) +
					"' and active_ind = 'Y'";

			DataSet ds = ExecuteStatementDataset(stmt, "Check Active User");

			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				if (dt.Rows.Count > 0)
				{
					DataRow dr = ds.Tables[0].Rows[0];
					// The id is taken before the password check, but it is returned only when the
					// check succeeds.
					userId = Convert.ToInt32(dr["id"]);

					var dbPass = DBNull.Value.Equals(dr["userpass"]) ? null : dr["userpass"].ToString();

					// The SecureString is copied into an unmanaged BSTR only for the comparison;
					// the finally block zeroes and frees it even when validation throws.
					IntPtr passwordPointer = IntPtr.Zero;
					try
					{
						passwordPointer = Marshal.SecureStringToBSTR(appPassword);
						if (dbPass == null)
						{
							success = Marshal.PtrToStringBSTR(passwordPointer) == "";
						}
						else if (PasswordHashingService.ValidatePassword(Marshal.PtrToStringBSTR(passwordPointer), dbPass))
						{
							success = true;
						}
					}
					catch (Exception ex)
					{
						// The empty context becomes "Unknown Context" in CleanAndLogException; the
						// method name is passed explicitly as the caller name.
						throw CleanAndLogException(ex, "", "VerifyAppCredentials");
					}
					finally
					{
						if (passwordPointer != IntPtr.Zero) Marshal.ZeroFreeBSTR(passwordPointer);
					}
				}
			}

			Log.Info(success ? "User " + appUserName + " is valid." : "User " + appUserName + " login failed. Invalid username/password combination.");
			if (setCurrentUser)
			{
				// After a failed check, AppUserId is null and GetValueOrDefault passes 0, so
				// SetAppUserFullName queries for id 0 and gets "Not Set" when no such row exists.
				AppUserId = success ? userId : null;
				SetAppUserFullName(AppUserId.GetValueOrDefault());
			}

			return success ? userId : null;
		}

		#endregion

		#region Database Call Abstractions

		/// <summary>
		/// CommandTimeout 0 removes the client-side time limit for long scripts. The statement is
		/// recorded before the connection opens, so a failure leaves it in the history.
		/// </summary>
		public void ExecuteScript(string stmt, string scriptName = null, string delimiter = ";")
		{
			LogMethodCall(scriptName);
			// GetConnection has already opened and closed this connection once through SetNames,
			// so conn.Open here reopens it.
			using (MySqlConnection conn = GetConnection())
			{
				try
				{
					SetLastStatement(scriptName, stmt);
					conn.Open();
					var cmd = new MySqlCommand(stmt, conn)
					{
						CommandTimeout = 0
					};
					cmd.ExecuteReader(CommandBehavior.SingleResult);
				}
				catch (Exception ex)
				{
					throw CleanAndLogException(ex, scriptName);
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Parameters are bound only when values are non-null and names are non-empty, and the two
		/// lengths must match. For example, names {"p_id"} with values {5} bind p_id to 5, while
		/// two names with one value throw. That DatabaseException is caught below and wrapped again
		/// by CleanAndLogException. Procedure calls are not added to the statement history.
		/// </summary>
		public DataSet ExecuteProcedureDataSet(string storedProcedureName, string[] parameterNames, params object[] parameterValues)
		{
			LogMethodCall(storedProcedureName);
			DataSet dataSet = new DataSet();

			using (MySqlConnection conn = GetConnection())
			{
				try
				{
					var cmd = new MySqlCommand(storedProcedureName, conn);
					cmd.CommandType = CommandType.StoredProcedure;

					if (parameterValues != null && parameterNames.Length > 0)
					{
						if (parameterValues.Length == parameterNames.Length)
						{
							for (int i = 0; i < parameterValues.Length; i++)
							{
								cmd.Parameters.AddWithValue(parameterNames[i], parameterValues[i]);
							}
						}
						else
						{
							throw new DatabaseException("Database Service Error: Procedure Parameter/Value Mismatch.");
						}
					}

					conn.Open();
					using (var adap = new MySqlDataAdapter(cmd))
					{
						// Fill adds one DataTable for each result set the procedure returns.
						adap.Fill(dataSet);
					}
				}
				catch (Exception ex)
				{
					throw CleanAndLogException(ex, storedProcedureName);
				}
				finally
				{
					conn.Close();
				}
			}

			return dataSet;
		}

		/// <summary>
		/// A null or empty statement returns an empty DataSet without connecting, so callers check
		/// Tables.Count. A null scriptName becomes empty for logging and history.
		/// </summary>
		public DataSet ExecuteStatementDataset(string stmt, string scriptName = null)
		{
			if (scriptName == null) scriptName = string.Empty;
			LogMethodCall(scriptName);
			var dataSet = new DataSet();

			if (!string.IsNullOrEmpty(stmt))
			{
				using (MySqlConnection conn = GetConnection())
				{
					try
					{
						SetLastStatement(scriptName, stmt);
						conn.Open();
						var cmd = new MySqlCommand(stmt, conn);
						using (var adap = new MySqlDataAdapter(cmd))
						{
							adap.Fill(dataSet);
						}
					}
					catch (Exception ex)
					{
						throw CleanAndLogException(ex, scriptName);
					}
					finally
					{
						conn.Close();
					}
				}
			}
			return dataSet;
		}

		/// <summary>
		/// Returns the first column of the first row of the first result set. The result is null
		/// when the statement is empty or no row comes back; a database NULL comes back as
		/// DBNull.Value.
		/// </summary>
		public object ExecuteStatementFirstValue(string stmt, string scriptName = null)
		{
			LogMethodCall(scriptName);
			object retVal = null;
			var dataSet = new DataSet();

			if (!string.IsNullOrEmpty(stmt))
			{
				using (MySqlConnection conn = GetConnection())
				{
					try
					{
						SetLastStatement(scriptName, stmt);
						conn.Open();
						var cmd = new MySqlCommand(stmt, conn);
						using (var adap = new MySqlDataAdapter(cmd))
						{
							adap.Fill(dataSet);
							if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
							{
								DataRow row = dataSet.Tables[0].Rows[0];
								retVal = row[0];
							}
						}
					}
					catch (Exception ex)
					{
						throw CleanAndLogException(ex, scriptName);
					}
					finally
					{
						conn.Close();
					}
				}
			}
			return retVal;
		}

		public string GetServerVersion()
		{
			// "Unknown" is non-empty, so a failed lookup is cached as well and never retried.
			if (string.IsNullOrEmpty(_serverVersion))
			{
				var stmt = "select @@version;";
				_serverVersion = ExecuteStatementFirstValue(stmt, "Get Server Version")?.ToString() ?? "Unknown";
			}
			return _serverVersion;
		}

		public string GetServerVersionNumber()
		{
			string version = GetServerVersion();
			// Passes the cached version text through StripToOnly with digits and dots as the
			// allowed characters.
			return StringHelpers.StripToOnly(version, "0123456789.");
		}

		public List<string> GetTableList()
		{
			// SHOW TABLES lists the current profile's database; the first column of each row holds
			// a table name. With no result table, an empty list is returned.
			LogMethodCall();
			var tableList = new List<string>();
			DataSet ds = ExecuteStatementDataset("show tables;", null);
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				DataColumn dataColumn = dt.Columns[0];
				foreach (DataRow row in dt.Rows)
				{
					tableList.Add(row[dataColumn].ToString());
				}
			}
			return tableList;
		}

		public string EscapeString(string value)
		{
			return MySqlHelper.EscapeString(value);
		}

		#endregion

		#region Config Conversions

		/// <summary>
		/// Parses line by line rather than as XML: each line has its tabs removed and is tested for
		/// a leading tag. Lines with leading spaces, or tags split across lines, are not matched.
		/// Top-level values are read wherever they appear, but profile values are read only between
		/// &lt;database&gt; and &lt;/database&gt;. A missing file returns an empty config.
		/// </summary>
		public MtdbConfigDto ConvertMtdbXmlToConfig(string filePath)
		{
			var curConfig = new MtdbConfigDto();
			bool isInRecordSet = false;

			// If the file doesn't exist, we don't need to convert anything because there is already... not a file
			if (File.Exists(filePath))
			{
				Log.Info("Converting old mtdb.xml file to current format.");
				var lastDb = new LastDbDto();
				var profiles = new List<DatabaseProfileDto>();
				DatabaseProfileDto tempProfile = null;

				// The lock check runs before reading so that a locked file gets the friendly
				// message; read failures are mapped to the same exception type.
				if (FileHelper.GetIsFileLocked(filePath))
				{
					throw new ConfigFileConversionException("A file that needs to be converted is in use by another program.  Please restart your computer and then try again.");
				}

				Log.Info("Reading file...");

				List<string> fileLines;
				try
				{
					fileLines = File.ReadAllLines(filePath).ToList();
				}
				catch (IOException)
				{
					throw new ConfigFileConversionException("A file that needs to be converted is in use by another program.  Please restart your computer and then try again.");
				}
				catch (UnauthorizedAccessException e)
				{
					throw new ConfigFileConversionException(e.Message);
				}

				Log.Info("Converting...");

				foreach (var lineUnCleaned in fileLines)
				{
					// Every test below is a separate if, so a single line can match more than one
					// tag.
					string line = lineUnCleaned.Replace("\t", "");
					if (line.StartsWith("<created>"))
					{
						string value = StripOpeningClosingTag(line, "created");
						curConfig.Created = value;
					}
					if (line.StartsWith("<lastdescription>"))
					{
						string value = StripOpeningClosingTag(line, "lastdescription");
						lastDb.LastLocation = value;
					}
					if (line.StartsWith("<lastuser>"))
					{
						string value = StripOpeningClosingTag(line, "lastuser");
						lastDb.LastUser = value;
					}
					if (line.StartsWith("<lastdate>"))
					{
						string value = StripOpeningClosingTag(line, "lastdate");
						lastDb.LastLoginDate = value;
					}

					if (line.StartsWith("<database>"))
					{
						tempProfile = new DatabaseProfileDto();
						isInRecordSet = true;
					}
					if (line.StartsWith("</database>"))
					{
						// tempProfile is not reset after it is added, so a repeated closing tag
						// adds the same profile object again.
						if (tempProfile is not null) profiles.Add(tempProfile);

						isInRecordSet = false;
					}

					//These are all values inside a database record/profile
					if (isInRecordSet && line.StartsWith("<location>"))
					{
						string value = StripOpeningClosingTag(line, "location");
						// The address ends at the first colon and the port at the first slash
						// after it. For example, "srv:3307/shop" gives address "srv", port "3307"
						// and folder "shop". Without both characters, the value is taken as a
						// local folder on localhost with an empty port.
						if (value.Contains(":") && value.Contains("/"))
						{
							int clPos = value.IndexOf(":", StringComparison.Ordinal);
							tempProfile.ServerAddress = value.Substring(0, clPos);
							value = value.Remove(0, clPos + 1);

							int fsPos = value.IndexOf("/", StringComparison.Ordinal);
							tempProfile.ServerPort = value.Substring(0, fsPos);
							value = value.Remove(0, fsPos + 1);
							tempProfile.DatabaseFolder = value;
						}
						else //This must be an embedded database
						{
							tempProfile.ServerAddress = "localhost";
							tempProfile.ServerPort = string.Empty;
							tempProfile.DatabaseFolder = value;
						}
					}
					if (isInRecordSet && line.StartsWith("<description>"))
					{
						string value = StripOpeningClosingTag(line, "description");
						tempProfile.ProfileName = value;
					}
					if (isInRecordSet && line.StartsWith("<serveruid>"))
					{
						string value = StripOpeningClosingTag(line, "serveruid");
						tempProfile.ServerUid = value;
					}
					if (isInRecordSet && line.StartsWith("<serverpwd>"))
					{
						string value = StripOpeningClosingTag(line, "serverpwd");
						tempProfile.ServerPwd = value;
					}
					if (isInRecordSet && line.StartsWith("<entrydate>"))
					{
						string value = StripOpeningClosingTag(line, "entrydate");
						tempProfile.Created = value;
					}
					if (isInRecordSet && line.StartsWith("<backupdir>"))
					{
						string value = StripOpeningClosingTag(line, "backupdir");
						tempProfile.LastBackupDirectory = value;
					}
				}

				curConfig.LastDb = new List<LastDbDto>() { lastDb };
				curConfig.AutoLogin = new List<AutoLoginDto>(); //Auto-login was removed in v2.0, but we need a list for anything that was already upgraded to v2.0 or later that had the previous default property of (null) on this

				curConfig.DatabaseProfiles = profiles.ToArray();
				Log.Info("Conversion complete.");
			}
			return curConfig;
		}

		public string GetReportConnectionString()
		{
			// Returns the same string as internal connections, including the plain-text server
			// password.
			return GetConnectionString();
		}

		#endregion

		#region Data Event Logging

		public List<LastRunStatementDto> GetLastStatements()
		{
			// Returns the live list rather than a copy, so callers see later additions.
			return _lastStatements ?? new List<LastRunStatementDto>();
		}

		public void ClearLastStatements()
		{
			_lastStatements = new List<LastRunStatementDto>();
		}

		/// <summary>
		/// Tests the lowered message in this order: a "(55999)" prefix gives RaiseErrorException,
		/// then MySqlException numbers are matched by the switch, then text rules apply, and
		/// anything left becomes a DatabaseException with the original message. The exception is
		/// returned rather than thrown, so callers write "throw CleanAndLogException(...)";
		/// callerName is not used in the body.
		/// </summary>
		public Exception CleanAndLogException(Exception ex, string context, [CallerMemberName] string callerName = null)
		{
			if (string.IsNullOrEmpty(context)) context = "Unknown Context";
			var msg = ex.Message.ToLower();
			Exception retException = null;

			if (msg.StartsWith("(55999)"))
			{
				retException = new RaiseErrorException("Error", ex);
			}
			else if (ex is MySqlException)
			{
				switch (((MySqlException)ex).Number)
				{
					// 45000 sets nothing here, so it falls through to the text checks and then to
					// a generic DatabaseException carrying the server's message.
					case 45000:
						break;
					case 1305: //ErrorNumber.SPDoesNotExist
					case 1176: //ErrorNumber.KeyDoesNotExistInTable
					case 1029: //ErrorNumber.UnknownStorageEngine
					case 1034: //ErrorNumber.IndexIsCorrupt
					case 1035: //OldFileFormat
					case 1146: //ErrorNumber.NoSuchTable
					case 1360: //ErrorNumber.TriggerDoesNotExist
					case 1472: //ErrorNumber.NoViewUserInClassic
					case 1630: //ErrorNumber.NoViewUserInClassic2
					case 1449: //ErrorNumber.UnknownDefiner
					case 1974: //ErrorNumber.ViewSecurityDenied
						retException = new MissingObjectException(MissingObject, ex);
						break;
					case 1054: //ErrorNumber.UnknownColumn
						retException = new MissingObjectException(MissingColumn + " " + StdTagLine, ex);
						break;
					case 1062: //DuplicateKey
						retException = new DuplicateDataException(DuplicateData, ex);
						break;
					case 1053: //ServerShutdownInProgress
						retException = new ServerNotRunningException(ShutdownInProgress, ex);
						break;
					case 1042: //UnableToConnectToHost
						retException = new ServerNotRunningException(CannotConnectToServer, ex);
						break;
					case 1045: //AccessDeniedError
						retException = new ServerAccessDeniedException(CannotConnectToServer, ex);
						break;
					case 7: //MyisamDirError
						retException = new ServerAccessDeniedException(PermissionDenied + " " + StdTagLine, ex);
						break;
					case 1037: //HostIsBlocked
					case 1038: //OutOfMemory
						retException = new ServerOutOfMemoryException(OutOfMemory, ex);
						break;
					case 145: //CheckTable
						// Error 145 picks its message by whether the lowered text contains
						// "mysql".
						if (msg.Contains("mysql"))
						{
							retException = new CrashedTableException(TableCrashedMySql, ex);
						}
						else
						{
							retException = new CrashedTableException(TableCrashedMt, ex);
						}
						break;
				}
			}

			if (retException == null)
			{
				// These text rules apply to any exception type and to unmatched MySQL numbers.
				// "timeout" is tested first, so a message containing both "timeout" and "access
				// denied" becomes ServerTimeoutException.
				if (msg.Contains("timeout"))
				{
					retException = new ServerTimeoutException(TimeoutError, ex);
				}
				else if (msg.Contains("cannot be found"))
				{
					retException = new MissingObjectException(MissingObject, ex);
				}
				else if (msg.Contains("access denied"))
				{
					if (msg.Contains("authentication to host"))
					{
						retException = new ServerAccessDeniedException(AuthenticationToServerFailed, ex);
					}
					else
					{
						retException = new ServerAccessDeniedException(AuthenticationFailed, ex);
					}
				}
			}

			if (retException is null)
			{
				retException = new DatabaseException(ex.Message, ex);
			}

			// Only exceptions that implement ILoggedAtServerException are logged here; the
			// interpolation writes the exception's ToString text.
			if (retException is ILoggedAtServerException)
			{
				Log.Fatal($"Database Error executing  ({context}) {retException.Message} : {(ILoggedAtServerException)retException}");
			}

			return retException;
		}


		#endregion

		#endregion

		#region Private Methods

		#region Connection Factories

		/// <summary>
		/// Each call builds a new connection: it first rejects the blocked server, then SetNames
		/// opens the connection, sets the character set and closes it again. Callers receive a
		/// closed connection and open it themselves.
		/// </summary>
		private MySqlConnection GetConnection()
		{
			RejectIfOldMySqlServer();

			string connectionString = GetConnectionString();
			if (!string.IsNullOrEmpty(connectionString))
			{
				var conn = new MySqlConnection(connectionString);
				SetNames(conn);
				return conn;
			}
			return null;
		}

		/// <summary>
		/// Built from the property getters, so every build rereads the server ini for the address
		/// (and for the port on local profiles) and leaves the ini service pointed at that file.
		/// The password is placed in the string as plain text.
		/// </summary>
		private string GetConnectionString()
		{
			
			string serverinfo = "Server="
			+ DbServerAddress
			+ ";port="
			+ DbServerPort
			+ ";userid="
			+ DbServerUid
			+ ";password="
			+ SecureStringService.ConvertSecureStringToString(DbServerPwd);

			var sb = new StringBuilder(serverinfo);
			//SslMode defaults to Required; Preferred encrypts whenever the server supports TLS and still connects to servers without it
			sb.Append(";SslMode=Preferred");

			// With this option, MySqlConnector returns zero dates as DateTime.MinValue instead of
			// throwing when reading them.
			sb.Append(";Convert Zero Datetime=True");

			//Needed for importing image data, special characters, etc.
			sb.Append(";Allow User Variables=true");

			if (!string.IsNullOrEmpty(DbFolder))
			{
				sb.Append(";Database=" + DbFolder);
			}

			string connectionString = sb.ToString();
			return connectionString;
		}

		#endregion

		#region Misc

		/// <summary>
		/// Returns early unless method logging is on, debug logging is enabled and the script is
		/// not in the never-log list. For example, ExecuteScript with the script name "Load" logs
		/// "ExecuteScript (Load)".
		/// </summary>
		private void LogMethodCall(string scriptName = null, [CallerMemberName] string callerName = null)
		{
			if (!_isMethodLoggingEnabled) return;
			if (!Log.IsDebugEnabled) return;
			if (_neverLogMethodList.FindIndex(p => p.Equals(scriptName)) >= 0) return;

			if (scriptName != null) scriptName = " (" + scriptName + ")";
			Log.Debug(callerName + scriptName);
		}

		/// <summary>
		/// Removes every occurrence of both tags anywhere in the line, so
		/// "&lt;location&gt;a&lt;/location&gt;" gives "a"; any other text on the line is kept.
		/// </summary>
		private string StripOpeningClosingTag(string text, string tag)
		{
			text = text.Replace("<" + tag + ">", "");
			text = text.Replace("</" + tag + ">", "");
			return text;
		}

		private void SetLastStatement(string context, string statement)
		{
			if (_lastStatements == null) _lastStatements = new List<LastRunStatementDto>();

			var lrs = new LastRunStatementDto(DateTime.Now, context, statement);
			// Once five entries are stored, the oldest is removed before adding, keeping at most
			// five; timestamps use local time.
			if (_lastStatements.Count >= 5)
			{
				_lastStatements.Remove(_lastStatements.First());
			}
			_lastStatements.Add(lrs);
		}

		private string GetServerIniBindAddress()
		{
			// Switches the shared ini service to the server ini on every call, so any later read
			// through _iniSvc uses this file until another file is selected.
			_iniSvc.SetIniFile(ApplicationService.ServerIniFile);
			return _iniSvc.ReadValue("mysqld", "bind-address");
		}

		private string GetServerIniPort()
		{
			_iniSvc.SetIniFile(ApplicationService.ServerIniFile);
			return _iniSvc.ReadValue("mysqld", "port");
		}

		/// <summary>
		/// A null id gives "Not Set" without a query. Otherwise real_name, or username when
		/// real_name is NULL, is used, and a missing row also gives "Not Set".
		/// </summary>
		private void SetAppUserFullName(int? userSecId)
		{
			if (!userSecId.HasValue)
			{
				AppUserFullName = "Not Set";
			}
			else
			{
				object objFullName = ExecuteStatementFirstValue($"select ifnull(real_name, username) from user_sec where id = {userSecId}", "GetUserFullName");
				AppUserFullName = objFullName?.ToString() ?? "Not Set";
			}
		}

		private void RejectIfOldMySqlServer()
		{
			// Refuses one specific address and port pair before any connection is created; reading
			// these properties here also rereads the server ini.
			if (DbServerAddress == "203.0.113.10" && DbServerPort == "3307")
			{
				var msg = "The database cannot be accessed on its current server.\n\nPlease contact support to have the database moved to a compatible hosting server before attempting to connect.";
				throw new OldMySqlServerException(msg);
			}
		}

		/// <summary>
		/// Public and accepts any connection: it opens the connection, sends the utf8mb4 character
		/// set statements and closes it in finally. Errors are mapped with the context "Set Names".
		/// </summary>
		public void SetNames(MySqlConnection conn)
		{
			try
			{
				conn.Open();
				string stmt = "SET NAMES utf8mb4; SET CHARACTER SET utf8mb4;";
				var cmd = new MySqlCommand(stmt, conn)
				{
					CommandTimeout = 0
				};
				cmd.ExecuteReader(CommandBehavior.SingleResult);
			}
			catch (Exception ex)
			{
				throw CleanAndLogException(ex, "Set Names");
			}
			finally
			{
				conn.Close();
			}
		}

		#endregion
		#endregion
	}
}
