/*
 * Outcome of an operation: an error level, a message, an optional exception, error, ok, cancel and
 * unknown flags, and two object return values.
 */
using System;
using prironor.Enum;

namespace prironor.Shared.Interfaces.Exceptions
{
    public interface IResult
    {
        ErrorLevel ErrorLvl { get; }
        string Message { get; }
        Exception Ex { get; }
        bool IsError { get; }
        bool IsOk { get; }
        bool IsCancel { get; }
        bool IsUnknown { get; }
        object OkReturnValue { get; }
        object ReturnValue { get; }
    }
}
