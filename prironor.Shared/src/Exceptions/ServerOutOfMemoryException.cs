using System;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// The database server ran out of memory or blocked the host.
    /// </summary>
    public class ServerOutOfMemoryException : DatabaseException, ILoggedAtServerException
    {
        public ServerOutOfMemoryException(string message)
            : base(message)
        {
        }

        public ServerOutOfMemoryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
