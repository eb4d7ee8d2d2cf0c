/*
 * Error notification for a failed database login that names the database in single quotes and
 * refers users of new databases to a default administrator login.
 */
using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.Notifications
{
    public class NotificationLoginFailure : NotificationMessageBase
    {
        /// <summary>
        /// The default account details are written into the text itself rather than read from any
        /// setting.
        /// </summary>
        public NotificationLoginFailure(string databaseName)
            : base("Unable to connect to database '" + databaseName + "'. The supplied username/password combination is not valid for any active account.\n\n" +
                   "If you have just created this database and do not remember the user you created, you can log in " +
                   "with the default administrator account: \"mtadmin\" using password, \"password\".",
                PromptIconEnum.Error)
        {
        }
    }
}
