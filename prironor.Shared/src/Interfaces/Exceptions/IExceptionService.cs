/*
 * Handles error results and exceptions. The Quietly variants return a string, while the others
 * return nothing.
 */
using System;

namespace prironor.Shared.Interfaces.Exceptions
{
    public interface IExceptionService
    {
        void HandleErrorResult(IResult result);
        string HandleErrorResultQuietly(IResult result);
        void HandleException(Exception e);
        string HandleExceptionQuietly(Exception ex);
    }
}
