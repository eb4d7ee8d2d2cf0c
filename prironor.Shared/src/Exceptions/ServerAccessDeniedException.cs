using System;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// The database server refused the login or the access to its files.
    /// </summary>
    public class ServerAccessDeniedException : DatabaseException, ILoggedAtServerException
    {
        public ServerAccessDeniedException(string message)
            : base(message)
        {
        }

        public ServerAccessDeniedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
