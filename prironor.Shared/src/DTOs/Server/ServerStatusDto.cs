using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Server
{
    /// <summary>
    /// The state of the database server: whether it runs, and its version and uptime as text.
    /// </summary>
    public class ServerStatusDto
    {
        public bool IsServerRunning { get; set; }

        public string VersionText { get; set; }

        public string UptimeText { get; set; }

        public string IsRunningText => IsServerRunning ? "The database server is running." : "The database server is not running.";
    }
}
