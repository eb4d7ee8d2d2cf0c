/*
 * Result at the Warn level that carries the given message and no exception.
 */
using prironor.Shared.Base;

namespace prironor.Shared.Results
{
    public class Warning : ResultBase
    {
        public Warning(string message)
            : base(prironor.Enum.ErrorLevel.Warn, message, null)
        {
        }

    }
}
