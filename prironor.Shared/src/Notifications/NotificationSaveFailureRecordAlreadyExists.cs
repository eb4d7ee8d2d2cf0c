/*
 * Warning for a save rejected because the item already exists; recordType, which defaults to
 * "record", fills the "This ... already exists" phrase.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationSaveFailureRecordAlreadyExists : NotificationMessageBase
    {
        public NotificationSaveFailureRecordAlreadyExists(string recordType = "record")
            : base("Unable to save changes. This " + recordType + " already exists.", PromptIconEnum.Warning)
        {
        }
    }
}
