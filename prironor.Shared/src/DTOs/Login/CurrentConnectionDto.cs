/*
 * Holds details of the current session: user id and name, database, server address, profile and
 * last backup directory. Its plain auto-properties do not use SetValue.
 */
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Login
{
   public class CurrentConnectionDto: DtoBase
    {
        public int? CurrentLoggedInUserId { get; set; }
        public string CurrentLoggedInUserName { get; set; }
        public string CurrentLoggedInDatabaseName { get; set; }
        public string CurrentLoggedInServerAddress { get; set; }
        public string CurrentLoggedInProfileName { get; set; }
        public string LastBackupDirectory { get; set; }
    }

}
