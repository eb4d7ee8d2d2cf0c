using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A user-defined report could not be built.
    /// </summary>
    public class UserReportException : Exception
    {
        public UserReportException(string message)
            : base(message)
        {
        }

        public UserReportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
