using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// The version of the database, or the version the program requires, cannot be determined.
    /// </summary>
    public class DatabaseVersionException : DatabaseException
    {
        public DatabaseVersionException(string message)
            : base(message)
        {
        }

        public DatabaseVersionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
