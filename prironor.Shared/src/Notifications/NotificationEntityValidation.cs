/*
 * Warning notification with a fixed heading that carries the list of validation errors the user
 * must correct.
 */
using System.Collections.Generic;
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationEntityValidation : NotificationMessageBase
    {
        public NotificationEntityValidation(List<string> errorList)
            : base("The following must be corrected in order to continue:", PromptIconEnum.Warning)
        {
            ErrorList = errorList;
        }

        /// <summary>
        /// Holds the caller's list reference exactly as passed in; it is stored, not copied.
        /// </summary>
        public List<string> ErrorList { get; }
    }
}
