using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// The database server is older than the version this program requires.
    /// </summary>
    public class OldMySqlServerException : DatabaseException
    {
        public OldMySqlServerException(string message)
            : base(message)
        {
        }

        public OldMySqlServerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
