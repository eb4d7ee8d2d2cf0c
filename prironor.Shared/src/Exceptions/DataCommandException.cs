using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A data command failed to complete.
    /// </summary>
    public class DataCommandException : Exception
    {
        public DataCommandException(string message)
            : base(message)
        {
        }

        public DataCommandException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
