using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A program error the application cannot continue after; the exception service forces the application to exit.
    /// </summary>
    public class ProgramFatalException : ProgramException
    {
        public ProgramFatalException(string message)
            : base(message)
        {
        }

        public ProgramFatalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
