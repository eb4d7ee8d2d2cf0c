/*
 * Critical-error notification shown when the database connection is lost; it lists possible causes
 * and states that the application must exit.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Services;

namespace prironor.Shared.Notifications
{
    public class NotificationInvalidUser : NotificationMessageBase
    {
        /// <summary>
        /// The closing sentence takes ApplicationService.ApplicationShortName, which is read each
        /// time a notification is constructed.
        /// </summary>
        public NotificationInvalidUser()
            : base("The connection to the database has been lost. Possible causes for this include:\n\n" +
                "- Another user logged in using your username\n" +
                "- Your network connection was lost or was unstable\n" +
                "- Your session expired due to several hours of inactivity\n" +
                "- Your session was disconnected by an administrator\n\n" +
                ApplicationService.ApplicationShortName + " must exit immediately.", PromptIconEnum.CriticalError)
        {
        }
    }
}
