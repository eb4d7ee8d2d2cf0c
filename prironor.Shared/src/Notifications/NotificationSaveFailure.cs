/*
 * Warning notifications for a failed save, offered in three forms: a bare message, a message with
 * extra detail, or a message that names the data type.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    /// <summary>
    /// One positional string picks the extendedMessage overload, so the dataType form needs two
    /// arguments; an empty dataType is dropped, and ("Member", "") gives "Unable to save Member
    /// changes."
    /// </summary>
    public class NotificationSaveFailure : NotificationMessageBase
    {
        public NotificationSaveFailure()
            : base("Unable to save changes.", PromptIconEnum.Warning)
        {
        }

        // ReSharper disable once MemberCanBePrivate.Global
        public NotificationSaveFailure(string extendedMessage)
            : base("Unable to save changes.\n\n" + extendedMessage, PromptIconEnum.Warning)
        {
        }

        // ReSharper disable once UnusedMember.Global
        public NotificationSaveFailure(string dataType, string extendedMessage = "")
            : base("Unable to save " + (string.IsNullOrEmpty(dataType) ? string.Empty : dataType + " ") + "changes.\n\n" + extendedMessage, PromptIconEnum.Warning)
        {
        }

    }
}
