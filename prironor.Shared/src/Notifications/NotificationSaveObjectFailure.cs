/*
 * Warning "Unable to save <objectName>." followed by a blank line and optional detail, which
 * defaults to empty.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationSaveObjectFailure : NotificationMessageBase
    {
        public NotificationSaveObjectFailure(string objectName, string extendedMessage = "")
            : base("Unable to save " + objectName + ".\n\n" + extendedMessage, PromptIconEnum.Warning)
        {
        }
    }
}
