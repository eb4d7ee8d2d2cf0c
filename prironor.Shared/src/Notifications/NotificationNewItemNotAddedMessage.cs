/*
 * Fixed-text notification, built on NotificationWarningMessage, for a new item that could not be
 * added.
 */
namespace prironor.Shared.Notifications
{
    public class NotificationNewItemNotAddedMessage : NotificationWarningMessage
    {
        public NotificationNewItemNotAddedMessage() : base("Unable to add new item.")
        {
        }
    }
}
