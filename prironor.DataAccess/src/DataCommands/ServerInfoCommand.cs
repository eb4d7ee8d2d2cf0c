using System;
using System.Data;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Server;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Asks the database server for its version and uptime. A server that cannot be reached gives
    /// Ok with a status that reads as not running; any other failure gives DbError.
    /// </summary>
    public class ServerInfoCommand : DataCommandBase
    {
        public override IResult Execute()
        {
            var status = new ServerStatusDto();

            try
            {
                DataTable versionTable = CallStatementForDataTable("select version()", nameof(ServerInfoCommand));
                if (versionTable.Rows.Count > 0)
                {
                    status.VersionText = versionTable.Rows[0][0].ToString();
                    status.IsServerRunning = true;
                }

                // The status row holds the variable name and its value in seconds.
                DataTable uptimeTable = CallStatementForDataTable("show global status like 'Uptime'", nameof(ServerInfoCommand));
                if (uptimeTable.Rows.Count > 0 && long.TryParse(uptimeTable.Rows[0][1].ToString(), out var seconds))
                {
                    TimeSpan uptime = TimeSpan.FromSeconds(seconds);
                    status.UptimeText = $"{uptime.Days} days, {uptime.Hours} hours, {uptime.Minutes} minutes, {uptime.Seconds} seconds";
                }
            }
            catch (ServerNotRunningException)
            {
                status.IsServerRunning = false;
            }
            catch (Exception ex)
            {
                return new DbError("Unable to retrieve the database server status.", ex);
            }

            return new Ok(status);
        }
    }
}
