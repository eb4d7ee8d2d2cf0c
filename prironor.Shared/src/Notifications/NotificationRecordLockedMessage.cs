/*
 * Ok-icon notification naming who holds a record lock and since when; the time is formatted by the
 * ToShortDateTimeString extension.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Extensions;

namespace prironor.Shared.Notifications
{
    public class NotificationRecordLockedMessage : NotificationMessageBase
    {
        public NotificationRecordLockedMessage(string inUseBy, System.DateTime inUseDate)
            : base("This record cannot be modified because it is locked by " + inUseBy + " as of " + inUseDate.ToShortDateTimeString() + ".", PromptIconEnum.Ok)
        {
        }
    }
}
