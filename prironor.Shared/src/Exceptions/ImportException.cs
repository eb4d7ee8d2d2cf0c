using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A row of an import could not be read or saved.
    /// </summary>
    public class ImportException : Exception
    {
        public ImportException(string message)
            : base(message)
        {
        }

        public ImportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
