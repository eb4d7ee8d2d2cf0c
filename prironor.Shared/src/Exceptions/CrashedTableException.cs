using System;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A table is marked as crashed and needs repair.
    /// </summary>
    public class CrashedTableException : DatabaseException, ILoggedAtServerException
    {
        public CrashedTableException(string message)
            : base(message)
        {
        }

        public CrashedTableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
