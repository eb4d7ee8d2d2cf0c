/*
 * Critical-error notification for an incompatible server, saying the system is unstable and must
 * close.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationUnsupportedServerMessage : NotificationMessageBase
    {
        public NotificationUnsupportedServerMessage()
            : base("Server Error: An incompatible server is in use.\n\n" +
                   "The system is unstable and must close.", PromptIconEnum.CriticalError)
        {
        }
    }
}
