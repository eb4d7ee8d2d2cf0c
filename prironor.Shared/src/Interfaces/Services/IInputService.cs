using prironor.Enum;
using prironor.Shared.DTOs.General;
using System;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// An interface for methods which collect user input at times other than a workspace level
    /// </summary>
    public interface IInputService
    {
        /// <summary>
        /// Displays a message prompt and collects a yes or no answer from the user
        /// </summary>
        bool YesNo(string message, bool defaultYes = true);

        /// <summary>
        /// Displays a message prompt and returns the user input yes, no, or cancel
        /// </summary>
        PromptResultTypeEnum YesNoCancel(string message, bool defaultOk = true);

        /// <summary>
        /// Same as YesNo except uses the Warning icon instead of a Question icon
        /// </summary>
        bool YesNoWarning(string message, bool defaultYes = true);

        /// <summary>
        /// Same as YesNoCancel except uses the Warning icon instead of a Question icon
        /// </summary>
        PromptResultTypeEnum YesNoCancelWarning(string message, bool defaultYes = true);

        /// <summary>
        /// Same as YesNo except uses the Ok and Cancel Buttons
        /// </summary>
        bool OkCancel(string message, bool defaultOk = true);

        /// <summary>
        /// Same as OkCancel except uses the Warning icon instead of a Question icon
        /// </summary>
        bool OkCancelWarning(string message, bool defaultOk = true);

        /// <summary>
        /// Tell the user that there are unsaved changes that would be lost by proceeding
        /// </summary>
        bool SaveChanges();

        /// <summary>
        /// Prompt user to save changes before executing a series of related operations which must be saved first
        /// </summary>
        bool SaveChangesFirst();

        /// <summary>
        /// Prompt the user to confirm deletion of a record or records
        /// </summary>
        bool DeleteRecord(int count = 1);
        /// <summary>
        /// Confirms deleting a number of records at once; unlike DeleteRecord, the count has no
        /// default and must be given.
        /// </summary>
        bool DeleteRecords(int count);

        /// <summary>
        /// Prompt the user to allow an oversize image to be used to upload anyway
        /// </summary>
        bool AllowOversizeFiles(string imageFile, int maxSizeKb);

        /// <summary>
        /// Confirms deletion of a document
        /// </summary>
        bool DeleteDocument();

        /// <summary>
        /// Confirms deletion of a photo
        /// </summary>
        bool DeletePhoto();

        /// <summary>
        /// Confirms deletion of a logo
        /// </summary>
        bool DeleteLogo();

        /// <summary>
        /// Confirms deletion of a database backup
        /// </summary>
        bool DeleteDatabase(string databaseName);


        /// <summary>
        /// Confirms deletion of sent email records
        /// </summary>
        bool DeleteSentMail(int recordCount);


        /// <summary>
        /// Confirms deletion of event log records
        /// </summary>
        bool ClearEventLog();

        /// <summary>
        /// Confirms deletion of receipt data
        /// </summary>
        bool ClearAllReceipts();

        /// <summary>
        /// Confirms resetting all general flags
        /// </summary>
        bool ClearAllGeneralFlags();

        /// <summary>
        /// Confirms disconnect of any user besides the administrator
        /// </summary>
        bool DisconnectUser(string userName);

        /// <summary>
        /// Prompt user to advise that an activity requires Administration Rights to continue action
        /// </summary>
        bool ElevatedRightsRequired(string activity);

        /// <summary>
        /// Confirm when a file is saved by another application, asks user to open the location
        /// </summary>
        bool FileSavedOpenFile(string filePath);

        /// <summary>
        /// Confirm when a record with the same name is about to be overwritten
        /// </summary>
        bool OverwriteRecord(string recordName);

        /// <summary>
        /// Confirm when a file of the same name is about to be overwritten
        /// </summary>
        bool OverwriteFile(string fileName);

        /// <summary>
        /// Prompt user to abort processing an email queue
        /// </summary>
        bool AbortEmailQueueProcessing();

        /// <summary>
        /// Prompt user to delete current errored messages
        /// </summary>
        bool DeleteActiveEmailQueue();

        /// <summary>
        /// Verify user wants to reset a list to original default values
        /// </summary>
        bool ResetListToDefaults(string listName);

        /// <summary>
        /// Verify that the user wants to save a remote duplicate copy
        /// </summary>
        bool SaveDuplicate();

        /// <summary>
        /// Verify that the user wants to use the record anyway
        /// </summary>
        bool MembershipRecordExpired(DateTime endDate);

        /// <summary>
        /// Prompt user to back up database now
        /// </summary>
        PromptResultTypeEnum BackupNow(DateTime? lastBackupDate);

        /// <summary>
        /// Prompt user to maintain tables now
        /// </summary>
        PromptResultTypeEnum MaintainTablesNow(DateTime? lastMaintDate);

        /// <summary>
        /// Prompt user to delete previously soft-deleted records
        /// </summary>
        PromptResultTypeEnum DeleteDeleteStatusRecords(int count);

        /// <summary>
        /// Prompt user to soft-delete member records
        /// </summary>
        bool SoftDeleteMemberRecords(int count);

        /// <summary>
        /// Prompt user to confirm a check in after striking out again on the same day
        /// </summary>
        bool CheckInAgainToday();

        /// <summary>
        /// Prompt user to confirm intent to delete a local database profile
        /// </summary>
        bool DeleteLocalDatabaseProfile();

        /// <summary>
        /// Prompt user to delete an existing system info file and generate a new one after confirming
        /// </summary>
        bool GenerateSystemInfoFile();

        /// <summary>
        /// Prompt user to confirm selecting a query when no columns have been added
        /// </summary>
        bool ReportHasNoColumns();

        /// <summary>
        /// Prompt user to confirm using the license information that was found
        /// </summary>
        bool FoundLicenseInfo(string licensee, string key);

        /// <summary>
        /// Confirm intention to clear currently saved license information
        /// </summary>
        bool ResetLicense();

        /// <summary>
        /// User can't fit additional columns with their apply filters enabled. 
        /// </summary>
        bool UserReportColumnWidthExceedsSpace(int lineNumber);

        /// <summary>
        /// Informs user that the server is not running
        /// </summary>
        bool ChangeToDatabaseToolkit();

        /// <summary>
        /// Informs user that the Toolkit is being used and can't continue
        /// </summary>
        bool ChangeToServerUtility();

        /// <summary>
        /// Asks the user if they would like to download the complete installation
        /// </summary>
        bool DownloadCompleteInstallNow(string fileName);

        /// <summary>
        /// Asks the user to confirm that they know the software is beta software
        /// </summary>
        bool ConfirmBetaSoftware();

        /// <summary>
        /// Asks the user to confirm creating a missing document directory
        /// </summary>
        bool CreateMissingDirectory(string dirName);

        /// <summary>
        /// Asks the user to confirm negative impact on the program while search with no criteria runs
        /// </summary>
        bool SearchWithoutCriteria(string recordType);

        /// <summary>
        /// Asks the user to confirm when they would like to run an auto update
        /// </summary>
        bool BeginAutoUpdate();

        /// <summary>
        /// Asks the user to confirm if they would like to reset their password
        /// </summary>
        bool ResetPassword();

        /// <summary>
        /// Asks the user to create an associated member record.
        /// </summary>
        PromptResultTypeEnum CreateAssociatedMemberYesNoCancel();

        /// <summary>
        /// Asks the user to rename the report or overwrite an existing one during import setup.
        /// </summary>
        PromptResultTypeEnum ImportDuplicateReportNameYesNoCancel(string reportName);

        /// <summary>
        /// Create and display an simple prompt that allows the user to enter a comment or other simple string into a text box when needed
        /// </summary>
        string GetInputString(InputStringDto dto);
    }
}
