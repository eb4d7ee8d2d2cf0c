using System;

namespace prironor.Shared.Exceptions.CatchAndReport
{
    /// <summary>
    /// There is no data to show where some is required.
    /// </summary>
    public class NoDataException : Exception
    {
        public NoDataException(string message)
            : base(message)
        {
        }

        public NoDataException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
