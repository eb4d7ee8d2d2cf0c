/*
 * String constants for finding and setting up a local MySQL server: its folder, host name and INI
 * section names, and the file names of the server, admin, dump, upgrade and client programs.
 */
namespace prironor.Enum
{
	public static class Server
	{
		public const string LocalServerFolder = "mysql"; // where 'mtMYSQLD.exe' will be in bundled setups
		public const string LocalAddress = "localhost";
		public const string IniSectionMySql = "mysql";
		public const string IniSectionMySqld = "mysqld";
		public const string IniSectionMtMisc = "mtpgm";
		public const string DefaultServerEngine = "mtmysqld.exe";
		public const string  MySqlAdmin = "mysqladmin.exe";
		public const string MySqlDump = "mysqldump.exe";
		public const string MySqlUpgrade = "mysql_upgrade.exe";
		public const string ClientEngine = "mysql.exe";
	}
}
