/*
 * Passes arbitrary caller text to the base notification with the Ok icon and adds no wording.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationOkMessage : NotificationMessageBase
    {
        public NotificationOkMessage(string message)
            : base(message, PromptIconEnum.Ok)
        {
        }
    }
}
