using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A record would duplicate a unique key of its table.
    /// </summary>
    public class DuplicateDataException : DatabaseException
    {
        public DuplicateDataException(string message)
            : base(message)
        {
        }

        public DuplicateDataException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
