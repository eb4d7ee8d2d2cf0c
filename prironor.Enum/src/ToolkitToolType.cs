/*
 * Toolkit tools numbered one to seven, between None at zero and Ready at eight.
 */
namespace prironor.Enum
{
	public enum ToolkitToolType
	{
		None = 0,

		BackupDatabase = 1,
		CreateDatabase = 2,
		RestoreDatabase = 3,
		DeleteDatabase = 4,
		MaintainTables = 5,
		ReloadSystemTables = 6,
		MaintainProfiles = 7,

		Ready = 8,

		// Other names the callers use for the members above.
		Backup = BackupDatabase,
		/// <summary>
		/// MaintainTablesView and Maintenance both equal 5, so a switch can use only one of them as
		/// a case.
		/// </summary>
		MaintainTablesView = MaintainTables,
		MaintainProfilesView = MaintainProfiles,
		CreateDbFromScratch = CreateDatabase,
		Restore = RestoreDatabase,
		MaintainDatabaseProfile = MaintainProfiles,
		Maintenance = MaintainTables,
	}
}
