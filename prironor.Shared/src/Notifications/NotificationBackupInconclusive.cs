/*
 * Warning notification with fixed text for a backup whose file exists but whose success could not
 * be confirmed.
 */
using prironor.Shared.Base;


using prironor.Enum;

namespace prironor.Shared.Notifications
{
    public class NotificationBackupInconclusive : NotificationMessageBase
    {
        /// <summary>
        /// The text has the user check the dump marker on the file's last line by hand.
        /// </summary>
        private const string Msg = "The system could not verify that the backup completed successfully, even though the backup file exists. \n\n"
                   + "Please open your backup file in Notepad and verify that the last line indicates \"Dump Completed.\"";

        public NotificationBackupInconclusive() : base(Msg, PromptIconEnum.Warning)
        {
        }
    }
}
