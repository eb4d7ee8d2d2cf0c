using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A report parameter named by a setting does not exist on the report.
    /// </summary>
    public class InvalidReportParmException : Exception
    {
        public InvalidReportParmException(string message)
            : base(message)
        {
        }

        public InvalidReportParmException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
