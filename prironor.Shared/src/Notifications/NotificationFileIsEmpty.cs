/*
 * Fixed-text warning for a file that is empty or whose contents were found to be invalid data.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationFileIsEmpty : NotificationMessageBase
    {
        public NotificationFileIsEmpty() : base("The file is empty or contains invalid data.", PromptIconEnum.Warning)
        {
        }
    }
}
