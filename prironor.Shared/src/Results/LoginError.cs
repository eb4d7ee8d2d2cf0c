/*
 * Login failure result. Every constructor reports at the AppFailure level; they differ only in
 * taking text, an exception, or both, and the exception-only form uses ex.Message.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Shared.Results
{
    public class LoginError : ResultBase
    {
        public LoginError(string message, Exception ex)
            : base(prironor.Enum.ErrorLevel.AppFailure, message, ex)
        {
        }

        public LoginError(string message)
            : base(prironor.Enum.ErrorLevel.AppFailure, message, null)
        {
        }

        public LoginError(Exception ex)
            : base(prironor.Enum.ErrorLevel.AppFailure, ex.Message, ex)
        {
        }

    }
}
