/*
 * Result at the Warn level with optional text, which defaults to null rather than empty.
 */
using prironor.Shared.Base;

namespace prironor.Shared.Results
{
    public class SecurityFail : ResultBase
    {
        public SecurityFail(string message = null)
            : base(prironor.Enum.ErrorLevel.Warn, message, null)
        {
        }
    }
}
