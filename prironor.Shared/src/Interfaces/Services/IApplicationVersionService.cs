/*
 * Stores the current application version and reports the outcome as an IResult.
 */
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    public interface IApplicationVersionService
    {
        IResult StoreCurrentApplicationVersion();
    }
}
