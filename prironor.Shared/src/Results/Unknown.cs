/*
 * Result at the Unknown level that carries a caller-supplied ReturnValue and has no message or
 * exception.
 */
using prironor.Shared.Base;

namespace prironor.Shared.Results
{
    public class Unknown : ResultBase
    {
        public Unknown(object returnValue)
            : base(prironor.Enum.ErrorLevel.Unknown, null, null)
        {
            ReturnValue = returnValue;
        }
    }
}
