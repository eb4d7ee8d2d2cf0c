using System;

namespace prironor.Shared.Exceptions
{
    /// <summary>
    /// A data binding between a control and a view model property could not be made.
    /// </summary>
    public class BindingServiceException : Exception
    {
        public BindingServiceException(string message)
            : base(message)
        {
        }

        public BindingServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
