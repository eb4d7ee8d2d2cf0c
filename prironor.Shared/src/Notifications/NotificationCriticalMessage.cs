/*
 * Wraps any caller-supplied text in a notification carrying the CriticalError icon, adding no
 * wording of its own.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationCriticalMessage : NotificationMessageBase
    {
        public NotificationCriticalMessage(string message)
            : base(message, PromptIconEnum.CriticalError)
        {
        }
    }
}
