using prironor.Shared.Base;

namespace prironor.Shared.Results
{
    /// <summary>
    /// A success result. The second constructor also carries a return value for the caller.
    /// </summary>
    public class Ok : ResultBase
    {
        public Ok()
            : base(prironor.Enum.ErrorLevel.Ok, null, null)
        {
        }

        public Ok(object returnValue)
            : base(prironor.Enum.ErrorLevel.Ok, null, null)
        {
            ReturnValue = returnValue;
        }

        /// <summary>
        /// A new success result without a return value.
        /// </summary>
        public static Ok Result => new Ok();
    }
}
