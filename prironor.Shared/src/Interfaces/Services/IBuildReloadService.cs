/*
 * Runs a build reload in one Execute call and reports the outcome as an IResult.
 */
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    public interface IBuildReloadService
    {
        IResult Execute();
    }
}
