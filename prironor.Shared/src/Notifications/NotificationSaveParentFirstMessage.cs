/*
 * Fixed warning telling the user the main record must be saved before related data can be added to
 * it.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationSaveParentFirstMessage : NotificationMessageBase
    {
        private const string MessageText = "The main record must be saved before additional data can be added.";

        public NotificationSaveParentFirstMessage() : base(MessageText, PromptIconEnum.Warning)
        {
        }
    }
}
