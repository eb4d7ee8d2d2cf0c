/*
 * Base for operation results: carries an ErrorLevel with an optional message and exception,
 * derives status flags from the level, and holds a settable ReturnValue.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using System;

namespace prironor.Shared.Base
{
    public abstract class ResultBase : IResult
    {
        protected ResultBase(ErrorLevel errorLevel, string message = null, Exception ex = null)
        {
            ErrorLvl = errorLevel;
            Message = message;
            Ex = ex;
        }

        public string Message { get; }
        public ErrorLevel ErrorLvl { get; }
        public Exception Ex { get; }
        public bool IsError
        {
            get
            {
                // Levels from 0 up to and including Cancel count as errors, so a Cancel result is
                // also an error, while levels above Cancel are not.
                return ErrorLvl >= 0 && ErrorLvl <= ErrorLevel.Cancel;
            }
        }
        public bool IsOk => ErrorLvl == ErrorLevel.Ok;
        public bool IsCancel => ErrorLvl == ErrorLevel.Cancel;
        public bool IsUnknown => ErrorLvl == ErrorLevel.Unknown;
        public object ReturnValue { get; set; }
        /// <summary>
        /// Null for any level other than Ok, even when ReturnValue has been set.
        /// </summary>
        public object OkReturnValue => ErrorLvl == ErrorLevel.Ok ? ReturnValue : null;
      
    }


}
