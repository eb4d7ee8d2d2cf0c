using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// The database cannot be upgraded automatically to the version this program requires.
    /// </summary>
    public class NoUpgradePathException : DatabaseException
    {
        public NoUpgradePathException(string message)
            : base(message)
        {
        }

        public NoUpgradePathException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
