/*
 * Notification built on NotificationWarningMessage that gives a membership's end date in the
 * current culture's short date format.
 */
using System;

namespace prironor.Shared.Notifications
{
    public class NotificationMembershipRecordExpired : NotificationWarningMessage
    {

        public NotificationMembershipRecordExpired(DateTime endDate) : 
            base("This membership expired "+endDate.ToShortDateString()+".")
            {
            }
    }
}
