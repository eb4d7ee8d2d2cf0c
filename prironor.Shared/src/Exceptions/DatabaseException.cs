using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// An error reported by, or while talking to, the database server.
    /// </summary>
    public class DatabaseException : Exception
    {
        public DatabaseException(string message)
            : base(message)
        {
        }

        public DatabaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
