/*
 * Fixed question-icon notification telling the user a record is still open for editing and must be
 * saved or cancelled first.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationListMaintChangesPending : NotificationMessageBase
    {
        public NotificationListMaintChangesPending()
            : base("A record is currently open for editing. \nPlease save or cancel your changes.", PromptIconEnum.Question)
        {
        }
    }
}
