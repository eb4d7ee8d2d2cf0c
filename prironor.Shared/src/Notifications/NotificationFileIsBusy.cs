/*
 * Warning notification naming, in quotes, a file that could not be accessed, and suggesting
 * another program has it open.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationFileIsBusy : NotificationMessageBase
    {
        public NotificationFileIsBusy(string fileName) : base("File \"" + fileName + "\" cannot be accessed. Be sure the file is not already open in another program.", PromptIconEnum.Warning)
        {
        }
    }
}
