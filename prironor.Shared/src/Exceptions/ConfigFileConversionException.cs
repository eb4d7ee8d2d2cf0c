using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// The old database profile file could not be converted to the current format.
    /// </summary>
    public class ConfigFileConversionException : Exception
    {
        public ConfigFileConversionException(string message)
            : base(message)
        {
        }

        public ConfigFileConversionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
