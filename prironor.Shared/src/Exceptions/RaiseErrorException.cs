using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// An error raised on purpose by a stored routine (SQLSTATE 55999); its text is meant for the user.
    /// </summary>
    public class RaiseErrorException : DatabaseException
    {
        public RaiseErrorException(string message)
            : base(message)
        {
        }

        public RaiseErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
