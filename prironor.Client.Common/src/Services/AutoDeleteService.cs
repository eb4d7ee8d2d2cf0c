namespace prironor.Client.Common.Services
{
    using System;
    using System.ComponentModel.Composition;
    using prironor.Enum;
    using Shared.Base;
    using Shared.DTOs.Settings;
    using prironor.Mvvm.Messenging;
    using Shared.Interfaces.Exceptions;
    using Shared.Interfaces.Services;
    using Shared.Notifications;
    using Shared.Results;
    using DataAccess.DataCommands;


    /// <summary>
    /// Automatically delete records that are designated to be deleted.
    /// <para/>
    /// Operation is as follows: (1) Get the number of records in "Delete" status,
    /// in both Members and Giving tables. (2) If the the number is zero - done.
    /// (3) Inquire if user wants to delete the records. (4) If yes - delete the records.
    /// </summary>
    [Export(typeof(IAutoDeleteService))]
    public class AutoDeleteService : MtServiceBase, IAutoDeleteService
    {
        #region Constructor
        /// <summary>Constructor</summary>
        [ImportingConstructor]
        public AutoDeleteService(IDataService dataSvc, IExceptionService exceptionSvc, IInputService inputSvc)
            : base()
        {
            DataSvc = dataSvc;
            ExceptionSvc = exceptionSvc;
            InputSvc = inputSvc;
        }
        #endregion

        /// <summary>Data service interface.</summary>
        private IDataService DataSvc { get; }

        /// <summary>The Exception service.</summary>
        private IExceptionService ExceptionSvc { get; }

        /// <summary>The Input service.</summary>
        private IInputService InputSvc { get; }


        /// <summary>
        /// Delete any Giving and Member records that have a status of "Delete".
        /// </summary>
        /// <returns>Result.</returns>
        public IResult DeleteRecordsInDeleteStatus()
        {
            // Without a data service there is nothing to count or delete, so the run is treated as
            // a success rather than an error.
            if (DataSvc == null)
            {
               return new Ok();
            }

            SettingsPreferenceDto deleteStatus = DataSvc.GetPreference(Preference.AutoDeleteByStatusFlag);
            if (!deleteStatus.BoolValueDisplay)
            {
                Log.Info("Preference to auto-delete (Delete) status records is Off.");
                return new Ok();
            }

            Log.Info("Preference to auto-delete (Delete) status records is On.");
            int nbr = GetCountOfRecordsToDelete();
            Log.Info($"{nbr} record{((nbr == 1) ? "" : "s")} found to delete.");

            if (nbr == 0)
            {
                return new Ok();
            }

            // Only reached when at least one record is marked for deletion; with the prompt
            // preference off, deletion goes ahead without asking.
            bool doPrompt = DataSvc.GetPreference(Preference.MiscDeletePrompt).BoolValueDisplay;
            Log.Info("Preference to prompt before deleting is " + (doPrompt ? "YES" : "NO"));

            if (doPrompt)
            {
                // Ok from this prompt means the user declined, so nothing is deleted; Cancel is
                // passed up to the caller. Any other result falls through to the delete.
                PromptResultTypeEnum promptResult = InputSvc.DeleteDeleteStatusRecords(nbr);
                switch (promptResult)
                {
                    case PromptResultTypeEnum.Ok:    // means NO - means to skip this operation.
                        return new Ok();
                    case PromptResultTypeEnum.Cancel:
                        return new Cancel();
                }
            }

            // One command removes the marked records; nbr is the count taken before the prompt,
            // not a count of rows this command removed.
            IResult result = DataSvc.Command(new DeleteDeleteStatusMembersCommand());

            if (result.IsError) { return result; }

            // The notice reuses the same singular or plural rule as the log, so 1 gives "1 record
            // deleted." and 3 gives "3 records deleted.".
            Messenger.Default.Send(new NotificationOkMessage($"{nbr} record{((nbr == 1) ? "" : "s")} deleted."));

            return new Ok();
        }


        /// <summary>
        /// Get count of records to delete.
        /// </summary>
        /// <returns>Count of records to delete.</returns>
        private int GetCountOfRecordsToDelete()
        {
            // A failed count is reported through the exception service and then read as zero, so
            // the caller skips the prompt and the delete.
            IResult result = DataSvc.Command(new GetDeleteStatusCountCommand());
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return 0;
            }
            // Assumes the command returns a value whose text is a whole number; any other text
            // makes int.Parse throw.
            return int.Parse(result.OkReturnValue.ToString());
        }
    }
}
