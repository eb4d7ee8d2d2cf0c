using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Prompts;
using System.Text;
using static prironor.Shared.Services.ApplicationService;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Informational, Success, Error messages, and Prompts
    ///
    /// NOTE: The primary purpose for adding these partial classes
    /// is to make it easier to find the method you're looking for,
    /// rather than searching a huge file for a specific method.
    /// </summary>
    public partial class InputService
    {
        /// <summary>
        /// The report is saved as Inactive either way. OK here acknowledges the message, and the
        /// caller decides what Cancel means.
        /// </summary>
        public bool ReportHasNoColumns()
        {
            string msgText = "No fields/columns are defined for this report. The report will be saved as Inactive, because it is not usable in its current state.";

            return OkCancelWarning(msgText);
        }

        /// <summary>
        /// The licensee and key are shown each on their own line between blank lines, so the user
        /// can check them before answering Yes.
        /// </summary>
        public bool FoundLicenseInfo(string licensee, string key)
        {
            var sb = new StringBuilder();

            sb.AppendLine("The following license information was found:");
            sb.AppendLine();
            sb.AppendLine(licensee);
            sb.AppendLine(key);
            sb.AppendLine();
            sb.AppendLine($"If this is correct, click yes to install the license and restart {ApplicationShortName}.");

            return YesNo(sb.ToString());
        }

        /// <summary>
        /// Remove license and restart?
        /// </summary>
        public bool ResetLicense()
        {
            var msg = $"This will remove the active license from the system and restart {ApplicationShortName}.";

            return OkCancel(msg);
        }

        /// <summary>
        /// Field may be outside printable area of a report
        /// </summary>
        public bool UserReportColumnWidthExceedsSpace(int lineNumber)
        {
            // lineNumber is shown to the user exactly as passed in.
            var msg = $"Some of the fields on line {lineNumber} appear to be outside the printable area of the report. " +
                      "\n\nWould you like to open the Preview to adjust fields?";

            return YesNo(msg);
        }


        /// <summary>
        /// Uses WeltaLinShortName from ApplicationService, while the license and install prompts
        /// use ApplicationShortName.
        /// </summary>
        public bool ChangeToDatabaseToolkit()
        {
            var msg = $"{WeltaLinShortName} will now exit and open the Database Toolkit.";
            return OkCancel(msg, defaultOk: true);
        }

        public bool ChangeToServerUtility()
        {
            var msg = $"{WeltaLinShortName} will now exit and open the Server Utility.";
            return OkCancel(msg, defaultOk: true);
        }

        /// <summary>
        /// Request to confirm/deny
        /// </summary>
        /// <returns>true == yes</returns>
        public bool DownloadCompleteInstallNow(string fileName)
        {
            // The file path goes after a blank line, below the question.
            var msg = $"The installation setup file has been downloaded and saved to the file shown below. Would you like to close {ApplicationShortName} and install now?\n\n" + fileName;

            return YesNo(msg, defaultYes: true);
        }


        /// <summary>
        /// BETA software warning
        /// </summary>
        /// <returns>true=ok to continue</returns>
        public bool ConfirmBetaSoftware()
        {
            // The warning icon is shown and OK is the default. It returns true only when the user
            // chooses OK.
            var msg = "WARNING: BETA SOFTWARE\n\nThis software is intended for testing purposes. The software may contain bugs or other errors.\n\n" +
                      "You should not use this software for live, production data, because a major error could cause a loss of data, or require restoring a pre-beta backup of the database and starting over.\n\nChoose OK to acknowledge, or Cancel to abort.";

            return OkCancelWarning(msg);
        }

        public bool SearchWithoutCriteria(string recordType)
        {
            return YesNo($"This search (without criteria) will return every {recordType} in the database. Are you sure?");
        }

        /// <summary>
        /// Create New or cancel.  Move Select view to New Record view
        /// </summary>
        public PromptResultTypeEnum CreateAssociatedMemberYesNoCancel()
        {
            // Yes creates the new record using fields copied from the current member, No creates
            // it without them, and Cancel aborts.
            string meesageBody =
                "This will create a NEW membership record and select it as the Associated record.\n\n" +
                "Would you like to use Name, Status, Date, and main Address information from the current member as a basis for the new associated record?";

            return YesNoCancel(meesageBody);
        }
        /// <summary>
        /// Generate Temp PW and send them email?
        /// </summary>
        public bool ResetPassword()
        {
            // Defaults to Cancel, because OK generates a new password and emails it to the user.
            return OkCancel("Reset Password?\n\nThis will generate a new password and send it to the email address on file for this user.", defaultOk: false);
        }


        /// <summary>
        /// Get user confirmation before upgrading the database
        /// </summary>
        public static bool DebugUpgrade()
        {
            // The fallback is Cancel, so the upgrade goes ahead only on an explicit OK.
            var prompt = PromptResultTypeEnum.Cancel;
            var btn = PromptDefaultButtonEnum.Cancel;

            var msgBox = new PromptOkCancel("DEBUG WARNING: The database is about to be upgraded!",
                                            PromptIconEnum.Question,
                                            buttonChoice => prompt = buttonChoice,
                                            btn);
            Messenger.Default.Send(msgBox);

            return prompt == PromptResultTypeEnum.OK;
        }

        /// <summary>
        /// Import of report replaced existing report
        /// YES=Save import as new name
        /// NO=Replace existing
        /// CANCEL=Cancel import
        /// </summary>
        public PromptResultTypeEnum ImportDuplicateReportNameYesNoCancel(string reportName)
        {
            // Yes means rename before importing, No means replace the existing report, and Cancel
            // stops the import.
            return YesNoCancel($"A report already exists called \"{reportName}\". Do you want to change the name of the report before it is imported?");
        }
    }
}
