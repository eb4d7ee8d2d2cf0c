/*
 * Warning notification naming a program that could not be found or started; the name is inserted
 * unquoted.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationProgramNotFound : NotificationMessageBase
    {
        public NotificationProgramNotFound(string programName)
            : base("The requested program " + programName + " was not found and could not be started.", PromptIconEnum.Warning)
        {
        }
    }
}
