/*
 * Provides the application's confirmation and input prompts as the exported IInputService. Each of
 * the six base methods builds a prompt object holding the message, an icon, a preselected button
 * and a callback that writes the chosen button into a local variable. It then publishes that
 * object through Messenger.Default and reads the variable back. The confirmation methods only
 * compose message text and pick a base method, an icon level and a default button; deletions such
 * as DeleteRecords pass false so the safer button is preselected. GetInputString works
 * differently: it opens a named dialog through the injected view service and reads the answer back
 * from the DTO it was given.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Prompts;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Forms;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Prompts, Confirmations, Input, validation dialogs, etc.
    /// </summary>
    [Export(typeof(IInputService))]
    public partial class InputService : IInputService
    {
        /// <summary>
        /// Set once by the constructor; GetInputString uses it to show the input dialog.
        /// </summary>
        private readonly IViewService _viewSvc;


        /// <summary>
        /// MEF calls this constructor and supplies the exported IViewService, so the service is
        /// normally obtained from the container as IInputService rather than created directly.
        /// </summary>
        [ImportingConstructor]
        public InputService(IViewService viewSvc)
        {
            _viewSvc = viewSvc;
        }



        #region Simple OK/Cancel, YesNo, and YesNoCancel responses


        /// <summary>
        /// Shows a question-icon OK/Cancel prompt and returns true only when OK came back through
        /// the callback.
        /// </summary>
        public bool OkCancel(string message, bool defaultOk = true)
        {
            // Starts as Cancel so that if no recipient invokes the callback before Send returns,
            // the method reports false rather than a confirmation.
            var prompt = PromptResultTypeEnum.Cancel;
            // defaultOk only chooses which button is preselected; it does not change what is
            // returned when nothing answers.
            PromptDefaultButtonEnum defBtn = defaultOk
                                                    ? PromptDefaultButtonEnum.OK
                                                    : PromptDefaultButtonEnum.Cancel;

            // The lambda captures the local prompt, so the result is whatever value the recipient
            // passes to it.
            var msgBox = new PromptOkCancel(message,
                                            PromptIconEnum.Question,
                                            buttonChoice => prompt = buttonChoice,
                                            defBtn);

            // The result is read right after this call, so an answer counts only if the recipient
            // calls the callback before Send returns.
            Messenger.Default.Send(msgBox);

            return prompt == PromptResultTypeEnum.OK;
        }

        /// <summary>
        /// Follows the same flow as OkCancel but with a warning icon; the delete and clear
        /// confirmations below use it.
        /// </summary>
        public bool OkCancelWarning(string message, bool defaultOk = true)
        {
            var prompt = PromptResultTypeEnum.Cancel;
            PromptDefaultButtonEnum defBtn = defaultOk
                                                    ? PromptDefaultButtonEnum.OK
                                                    : PromptDefaultButtonEnum.Cancel;

            var msgBox = new PromptOkCancel(message,
                                            PromptIconEnum.Warning,
                                            buttonChoice => prompt = buttonChoice,
                                            defBtn);
            Messenger.Default.Send(msgBox);

            return prompt == PromptResultTypeEnum.OK;
        }

        public bool YesNo(string message, bool defaultYes = true)
        {
            // No is the fallback, so an unanswered prompt returns false.
            var prompt = PromptResultTypeEnum.No;
            PromptDefaultButtonEnum defBtn = defaultYes
                                                    ? PromptDefaultButtonEnum.Yes
                                                    : PromptDefaultButtonEnum.No;

            var msgBox = new PromptYesNo(message,
                                         PromptIconEnum.Question,
                                         buttonChoice => prompt = buttonChoice,
                                         defBtn);
            Messenger.Default.Send(msgBox);

            return prompt == PromptResultTypeEnum.Yes;
        }

        /// <summary>
        /// Returns the raw enum so callers can tell No apart from Cancel, which the bool methods
        /// fold together.
        /// </summary>
        public PromptResultTypeEnum YesNoCancel(string message, bool defaultYes = true)
        {
            // Cancel is returned unchanged when the callback is never invoked.
            var prompt = PromptResultTypeEnum.Cancel;
            // Only Yes or No can be preselected here; Cancel is never the default button, even
            // when defaultYes is false.
            PromptDefaultButtonEnum defBtn = defaultYes
                                                    ? PromptDefaultButtonEnum.Yes
                                                    : PromptDefaultButtonEnum.No;

            var msgBox = new PromptYesNoCancel(message,
                                               PromptIconEnum.Question,
                                               buttonChoice => prompt = buttonChoice,
                                               defBtn);
            Messenger.Default.Send(msgBox);

            return prompt;
        }

        /// <summary>
        /// The warning-icon counterpart of YesNo, used for the save and overwrite questions.
        /// </summary>
        public bool YesNoWarning(string message, bool defaultYes = true)
        {
            var prompt = PromptResultTypeEnum.No;
            PromptDefaultButtonEnum defBtn = defaultYes
                                                    ? PromptDefaultButtonEnum.Yes
                                                    : PromptDefaultButtonEnum.No;

            var msgBox = new PromptYesNo(message,
                                         PromptIconEnum.Warning,
                                         buttonChoice => prompt = buttonChoice,
                                         defBtn);
            Messenger.Default.Send(msgBox);

            return prompt == PromptResultTypeEnum.Yes;
        }

        /// <summary>
        /// The warning-icon counterpart of YesNoCancel, with the same Cancel fallback and the same
        /// Yes/No choice of default button.
        /// </summary>
        public PromptResultTypeEnum YesNoCancelWarning(string message, bool defaultYes = true)
        {
            var prompt = PromptResultTypeEnum.Cancel;
            PromptDefaultButtonEnum defBtn = defaultYes
                                                    ? PromptDefaultButtonEnum.Yes
                                                    : PromptDefaultButtonEnum.No;

            var msgBox = new PromptYesNoCancel(message,
                                               PromptIconEnum.Warning,
                                               buttonChoice => prompt = buttonChoice,
                                               defBtn);
            Messenger.Default.Send(msgBox);

            return prompt;
        }

        #endregion Simple OK/Cancel, YesNo, and YesNoCancel responses


        #region Confirmations


        /// <summary>
        /// A wrapper with a default count of 1; the wording depends only on the count, not on which
        /// of the two methods is called.
        /// </summary>
        public bool DeleteRecord(int deleteCount = 1)
        {
            return DeleteRecords(deleteCount);
        }

        public bool DeleteRecords(int deleteCount)
        {
            // Exactly 1 gives the singular sentence; any other count, e.g. 3, gives "These 3
            // records will be permanently deleted.", and 0 or a negative number is printed in the
            // plural form the same way.
            string deleteText = deleteCount == 1
                                    ? "This record will be permanently deleted."
                                    : $"These {deleteCount} records will be permanently deleted.";

            // false preselects Cancel, so pressing Enter does not confirm the deletion.
            return OkCancelWarning(deleteText, false);
        }

        public bool SoftDeleteMemberRecords(int deleteCount)
        {
            // The interpolated "(Delete)" literal produces the same text as writing it inline;
            // e.g. a count of 2 gives "These 2 records will be set to a status of (Delete)."
            string msgText = deleteCount == 1
                                 ? "This record will be set to a status of (Delete)."
                                 : $"These {deleteCount} records will be set to a status of {"(Delete)"}.";

            return OkCancelWarning(msgText, false);
        }

        /// <summary>
        /// No and an unanswered prompt both return false, so callers treat either one as "do not
        /// save".
        /// </summary>
        public bool SaveChanges()
        {
            return YesNoWarning("Do you want to save your changes?");
        }

        public bool SaveChangesFirst()
        {
            return YesNoWarning("Changes must be saved before continuing. Do you want to save your changes?");
        }

        public bool OverwriteRecord(string recordName)
        {
            string txt = $"{recordName} already exists. Do you want to replace it?";

            // No is preselected, so replacing an existing record requires an explicit Yes.
            return YesNoWarning(txt, defaultYes: false);
        }

        public bool AllowOversizeFiles(string imageFile, int maxSizeKb)
        {
            // Only the file name is shown; e.g. a path ending in photos\logo.png is displayed as
            // "logo.png". maxSizeKb is printed as given, and no size check happens here.
            var fileName = Path.GetFileName(imageFile);
            var msg = $"The file \"{fileName}\" is larger than the maximum size ({maxSizeKb} KB) set in Preferences. " +
                      "\n\nDo you want to use it anyway?";

            return YesNoWarning(msg);
        }

        public bool BeginAutoUpdate()
        {
            var msg = "A software update is ready to install.\n\n" +
                      $"This will be downloaded and installed automatically and may take a few minutes to complete.";

            return OkCancel(msg);
        }

        public bool DeleteDocument()
        {
            string deleteText = "The current document will be permanently deleted.";
            return OkCancelWarning(deleteText, defaultOk: false);
        }

        public bool DeletePhoto()
        {
            string deleteText = "The current photo will be permanently deleted.";
            return OkCancelWarning(deleteText, defaultOk: false);
        }

        public bool DeleteLogo()
        {
            string deleteText = "The current logo will be permanently deleted.";
            return OkCancelWarning(deleteText, defaultOk: false);
        }

        public bool DeleteDatabase(string databaseName)
        {
            // The database name is inserted verbatim inside the quotes, and Cancel stays
            // preselected.
            string deleteText =
                $"You are about to complete destroy the database \"{databaseName}!\" There is no way to undo this action.";
            return OkCancelWarning(deleteText, defaultOk: false);
        }

        public bool DeleteSentMail(int recordCount)
        {
            // A count of 1 gives the singular sentence; any other count uses the plural form with
            // the number.
            string deleteText = recordCount == 1
                                    ? "This email will be permanently deleted (this affects all recipients). "
                                    : $"These {recordCount} emails will be permanently deleted (this affects all recipients).";
            return OkCancelWarning(deleteText, defaultOk: false);
        }

        public bool ClearEventLog()
        {
            return OkCancelWarning("This will permanently delete all entries for all users in the event log.", defaultOk: false);
        }

        public bool ClearAllReceipts()
        {
            return OkCancelWarning("This will clear the Print Receipt flag on all postings.", defaultOk: false);
        }

        public bool ClearAllGeneralFlags()
        {
            return OkCancelWarning("This will clear the general Flag on all membership records.", defaultOk: false);
        }

        public bool DeleteActiveEmailQueue()
        {
            return OkCancelWarning("The selected email queue appears to be actively sending mail. Are you sure you want to delete it?", defaultOk: false);
        }

        /// <summary>
        /// Confirm DISCONNECTING a connected user
        /// </summary>
        public bool DisconnectUser(string userName)
        {
            // Unlike the delete prompts, this one keeps OK as the preselected button.
            string deleteText = $"You are about to disconnect the user \"{userName}.\" Be sure they are not actively using the system or this action could result in a loss of work.";
            return OkCancelWarning(deleteText);
        }

        /// <summary>
        /// Activity requires administrative rights
        /// </summary>
        public bool ElevatedRightsRequired(string activity)
        {
            // Only asks for confirmation; no elevation is requested by this method itself.
            string msg = $"{activity} requires adminstrator rights. If you are not running this program as an Administrator, Windows will prompt you to allow this process to continue.";
            return OkCancel(msg);
        }

        public bool SaveDuplicate()
        {
            return YesNo("A record with this name already exists. Do you want to save anyway?");
        }

        public bool OverwriteFile(string fileName)
        {
            return YesNoWarning($"The file \"{fileName}\" already exists. Do you want to replace it?", defaultYes: false);
        }

        public bool AbortEmailQueueProcessing()
        {
            return YesNoWarning("The system is busy processing an email queue. \nClosing the program now will abort this process and may result in unsent or undelivered email.\nYou can use the Email Queue to monitor the progress of email sending.\n\nDo you want to close anyway?");
        }

        public bool ResetListToDefaults(string listName)
        {
            // Keeps OK as the default, unlike the clear and delete prompts above.
            return OkCancelWarning($"This will reset the {listName} list to default values.");
        }

        public bool FileSavedOpenFile(string filePath)
        {
            // Two Environment.NewLine values put a blank line between the question and the path.
            return YesNo($"File saved. Would you like to open the file now?" +
                         $"{Environment.NewLine}{Environment.NewLine}File: {filePath}");
        }

        public bool MembershipRecordExpired(DateTime endDate)
        {
            // ToShortDateString formats with the current culture, so the date layout follows the
            // machine's settings.
            return OkCancel($"This membership expired {endDate.ToShortDateString()}.");
        }

        public PromptResultTypeEnum BackupNow(DateTime? lastBackupDate)
        {
            // A null date switches to a message saying no backup is recorded. Both branches end
            // with the same question, keep Yes as default and hand the raw Yes/No/Cancel result to
            // the caller.
            return lastBackupDate != null
                       ? YesNoCancel($"The last database backup was on {lastBackupDate.Value.ToShortDateString()}." +
                                     "\n\nWould you like to open the Database Toolkit to do this now?")
                       : YesNoCancel("There is no record of a recent database backup. Backups are strongly recommended to ensure the safety of your data." +
                                     "\n\nWould you like to open the Database Toolkit to do this now?");
        }

        public PromptResultTypeEnum MaintainTablesNow(DateTime? lastMaintDate)
        {
            // Follows the same null check and message pattern as BackupNow, but for table
            // maintenance.
            return lastMaintDate != null
                       ? YesNoCancel($"Database table maintenance was last performed on {lastMaintDate.Value.ToShortDateString()}." +
                                     "\n\nWould you like to open the Database Toolkit to do this now?")
                       : YesNoCancel("There is no record of recent database table maintenance. Occasional table maintenance is strongly recommended to ensure the integrity of the database." +
                                     "\n\nWould you like to open the Database Toolkit to do this now?");
        }


        /// <summary>
        /// Answering NO will delay the deletion search until the next time
        /// </summary>
        public PromptResultTypeEnum DeleteDeleteStatusRecords(int count)
        {
            // A count of 1 gives the singular sentence; e.g. 5 gives "There are 5 member records
            // in the database ready to be deleted."
            string msgText = count == 1
                                 ? $"There is 1 member record in the database ready to be deleted. Delete now?"
                                 : $"There are {count} member records in the database ready to be deleted. Delete now?";

            // defaultYes false preselects No, so an accidental Enter postpones the deletion
            // instead of performing it.
            return YesNoCancel(msgText, defaultYes: false);
        }

        /// <summary>
        /// This person is already checked-in today! - Check In Again?
        /// </summary>
        public bool CheckInAgainToday()
        {
            // No is preselected, so a second check-in needs a deliberate Yes.
            return YesNo("This person is already checked-in today.\n\nDo you want to check-in again before they have checked-out?", defaultYes: false);
        }

        public bool DeleteLocalDatabaseProfile()
        {
            return OkCancel("This is a local database profile, meaning the database is physically on this machine.  Deleting the profile will not remove the database itself.\n\n" +
                            "Use the Delete Database tool to remove it completely; otherwise, the system will notice the database still exists and will recreate a profile for it.");
        }

        public bool GenerateSystemInfoFile()
        {
            // Qualified with ApplicationService because this file has no using static import for
            // it.
            return OkCancel($"This will create a text file of {ApplicationService.WeltaLinShortName} system information that can be sent to the support group to help diagnose a problem.\n\n" +
                            $"The file will contain information from all {ApplicationService.WeltaLinShortName} configuration files, and will be saved to the location you specify.");
        }

        public bool CreateMissingDirectory(string dirName)
        {
            return YesNo($"The directory \"{dirName}\" does not exist. Would you like to create it?");
        }

        public string GetInputString(InputStringDto dto)
        {
            // The dto is wrapped for the dialog, and the answer is read back from dto.NewValue
            // once the dialog closes.
            var viewData = new ViewDataTDto<InputStringDto>(dto);

            // Form.ActiveForm supplies the owner window and is null when the application has no
            // active form.
            var result = _viewSvc.OpenDialogWithParm("InputStringView", viewData, Form.ActiveForm);

            // Any result other than OK, such as Cancel, returns string.Empty, so a caller cannot
            // tell a cancelled dialog from one accepted with an empty value.
            return result == DialogResult.OK
                       ? dto.NewValue
                       : string.Empty;
        }



        #endregion Confirmations
    }
}
