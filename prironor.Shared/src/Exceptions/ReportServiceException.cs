using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A report's SQL or settings could not be prepared.
    /// </summary>
    public class ReportServiceException : Exception
    {
        public ReportServiceException(string message)
            : base(message)
        {
        }

        public ReportServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
