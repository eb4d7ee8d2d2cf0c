/*
 * Fixed warning that holds back an action while changes are unsaved and asks the user to save or
 * cancel them first.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationSavePendingFirstMessage : NotificationMessageBase
    {
        private const string MessageText = "Changes are pending. Please save or cancel changes before proceeding.";

        public NotificationSavePendingFirstMessage() : base(MessageText, PromptIconEnum.Warning)
        {
        }
    }
}
