using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A value read from, or written to, the database could not be converted to the property's type.
    /// </summary>
    public class DataConversionException : Exception
    {
        public DataConversionException(string message)
            : base(message)
        {
        }

        public DataConversionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
