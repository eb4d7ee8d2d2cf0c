using System;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// The database server is not running, is shutting down, or cannot be reached.
    /// </summary>
    public class ServerNotRunningException : DatabaseException, ILoggedAtServerException
    {
        public ServerNotRunningException(string message)
            : base(message)
        {
        }

        public ServerNotRunningException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
