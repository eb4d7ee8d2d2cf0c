/*
 * Result at the UserCancel level with optional text and no exception.
 */
using prironor.Shared.Base;

namespace prironor.Shared.Results
{
    public class Cancel : ResultBase
    {
        public Cancel(string message = "")
            : base(prironor.Enum.ErrorLevel.UserCancel, message, null)
        {
        }

    }
}
