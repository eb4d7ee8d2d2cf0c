using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// An error in the program's own logic or state. Its message is meant for the user and is shown as a warning.
    /// </summary>
    public class ProgramException : Exception
    {
        public ProgramException(string message)
            : base(message)
        {
        }

        public ProgramException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
