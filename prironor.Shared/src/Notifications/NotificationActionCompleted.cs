/*
 * Builds an Ok-icon notification reading "<action> Completed"; with no argument the action
 * defaults to Save, giving "Save Completed".
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationActionCompleted : NotificationMessageBase
    {
        // ReSharper disable once MemberCanBePrivate.Global
        public NotificationActionCompleted(string action = "Save")
            : base(action + " Completed", PromptIconEnum.Ok)
        {
        }
    }
}
