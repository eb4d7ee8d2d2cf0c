/*
 * Database failure result. Only the constructor taking both a message and an exception reports at
 * DbFailure; the message-only and exception-only constructors report at AppFailure.
 */
using System;
using prironor.Shared.Base;

namespace prironor.Shared.Results
{
    public class DbError : ResultBase
    {
        public DbError(string message, Exception ex)
            : base(prironor.Enum.ErrorLevel.DbFailure, message, ex)
        {
        }

        public DbError(string message)
            : base(prironor.Enum.ErrorLevel.AppFailure, message, null)
        {
        }

        public DbError(Exception ex)
            : base(prironor.Enum.ErrorLevel.AppFailure, ex.Message, ex)
        {
        }

    }
}
