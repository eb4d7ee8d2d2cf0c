/*
 * Warning notification whose text defaults to "No records found." and can be replaced entirely by
 * the caller.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationNoDataFound : NotificationMessageBase
    {
        public NotificationNoDataFound(string message = "No records found.")
            : base(message, PromptIconEnum.Warning)
        {
        }
    }
}
