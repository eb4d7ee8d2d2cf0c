/*
 * Ok-icon notification with fixed text saying the unlicensed record limit has been reached; the
 * limit itself is not stated.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationMaxRecordsReached : NotificationMessageBase
    {
        public NotificationMaxRecordsReached() : base(
            "The system already contains the maximum number of records that can be created without an active license. " , PromptIconEnum.Ok)
        {
        }
    }
}
