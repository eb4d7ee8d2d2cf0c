/*
 * Fixed warning shown when a user tries to change or delete a status that counts as reserved.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationReservedStatusMessage : NotificationMessageBase
    {
        public NotificationReservedStatusMessage()
            : base("This is a reserved Status. It cannot be modified or deleted.", PromptIconEnum.Warning)
        {
        }
    }
}
