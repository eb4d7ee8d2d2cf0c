/*
 * Warning notification "Unable to cancel <dataType> changes." followed by a blank line and the
 * optional extra text, which defaults to empty.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationCancelFailure : NotificationMessageBase
    {
        public NotificationCancelFailure(string dataType, string extendedMessage = "")
            : base("Unable to cancel " + dataType + " changes.\n\n" + extendedMessage, PromptIconEnum.Warning)
        {
        }
    }
}
