/*
 * Ok-icon notification shown when a preference requires a preloaded member ID on every new record
 * but none are available.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationNoPreloadedIdsAvailable : NotificationMessageBase
    {
        public NotificationNoPreloadedIdsAvailable() : base(
            "The preference to require a Preloaded Member ID on all new records is on, but no IDs are available. Please add more IDs before continuing.", PromptIconEnum.Ok)
        {
        }
    }
}
