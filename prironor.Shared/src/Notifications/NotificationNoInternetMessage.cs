/*
 * Warning notification for a missing internet connection; callers may pass their own text in place
 * of the default.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationNoInternetMessage : NotificationMessageBase
    {
        public NotificationNoInternetMessage(string message = "No internet connection available.")
            : base(message, PromptIconEnum.Warning)
        {
        }
    }
}
