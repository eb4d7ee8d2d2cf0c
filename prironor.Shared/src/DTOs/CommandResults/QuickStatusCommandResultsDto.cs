/*
 * Bundles the server uptime, the server version and the active database name as strings in a
 * read-only result deriving from DtoBase; the constructor sets all three.
 */
namespace prironor.Shared.DTOs.CommandResults
{
    using Base;

    public class QuickStatusCommandResultsDto : DtoBase
    {
        public QuickStatusCommandResultsDto(string uptime, string version, string database)
        {
            this.ServerUptime = uptime;
            this.ServerVersion = version;
            this.ActiveDatabase = database;
        }

        public string ServerUptime { get; }
        public string ServerVersion { get; }
        public string ActiveDatabase { get; }
    }
}
