using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationWarningMessage : NotificationMessageBase
    {
        /// <summary>
        /// Passes the caller's text through unchanged, with the warning icon.
        /// </summary>
        public NotificationWarningMessage(string message)
            : base(message, PromptIconEnum.Warning)
        {
        }
    }
}
