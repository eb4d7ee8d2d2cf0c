/*
 * Warning notification naming a missing file without quotes, so "a.txt" gives "The requested file
 * a.txt was not found."
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationFileNotFound : NotificationMessageBase
    {
        public NotificationFileNotFound(string fileName)
            : base("The requested file " + fileName + " was not found.", PromptIconEnum.Warning)
        {
        }
    }
}
