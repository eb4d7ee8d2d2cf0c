using System;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A table, column, routine or view the program expects is missing from the database.
    /// </summary>
    public class MissingObjectException : DatabaseException, ILoggedAtServerException
    {
        public MissingObjectException(string message)
            : base(message)
        {
        }

        public MissingObjectException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
