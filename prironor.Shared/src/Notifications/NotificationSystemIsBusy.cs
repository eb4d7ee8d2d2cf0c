/*
 * Three-line warning shown while a requested process is still running, telling the user that
 * exiting now would leave the system unstable.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationSystemIsBusy : NotificationMessageBase
    {
        public NotificationSystemIsBusy()
            : base("The system is busy performing the requested process. \n" +
                   "Exiting now would make the system unstable.\n" +
                   "Please wait for the current process to complete.", PromptIconEnum.Warning)
        {
        }
    }
}
