using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// No data access service is exported for the requested record type.
    /// </summary>
    public class DataAccessUndefinedException : Exception
    {
        public DataAccessUndefinedException()
            : base("No data access service is defined for the requested record type.")
        {
        }
    }
}
