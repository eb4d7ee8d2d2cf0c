using System;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A command to the database server did not complete in time.
    /// </summary>
    public class ServerTimeoutException : DatabaseException, ILoggedAtServerException
    {
        public ServerTimeoutException(string message)
            : base(message)
        {
        }

        public ServerTimeoutException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
