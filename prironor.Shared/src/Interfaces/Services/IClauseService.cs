/*
 * Checks a list and returns the outcome as a bool.
 */
namespace prironor.Shared.Interfaces.Services
{
    public interface IClauseService
    {
        bool CheckList();
    }
}
