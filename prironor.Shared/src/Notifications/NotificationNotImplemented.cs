/*
 * Critical-error notification saying a feature is not implemented, followed by a blank line and
 * any optional detail text.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationNotImplemented : NotificationMessageBase
    {
        public NotificationNotImplemented(string message = "")
            : base("This is not yet implemented.\n\n" + message, PromptIconEnum.CriticalError)
        {
        }
    }
}
