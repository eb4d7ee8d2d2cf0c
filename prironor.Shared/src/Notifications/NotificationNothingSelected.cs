/*
 * Question-icon prompt asking the user to select something first; with no argument it reads
 * "Please select a record...".
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationNothingSelected : NotificationMessageBase
    {
        public NotificationNothingSelected(string dataType = "record") : base("Please select a " + dataType + " before choosing this option.", PromptIconEnum.Question)
        {
        }
    }
}
