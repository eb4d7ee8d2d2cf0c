/*
 * Re-runs schema scripts through an ISchemaService taken from MEF: for each object type in turn,
 * the files it lists for the flag true are fetched, their text is read and each is passed to
 * ExecuteScript. File counts for all types are summed first, so the progress callback can report a
 * percentage per file. The first failing file stops the run, and the failure comes back as a
 * DbError whose inner exception names that file's resource path.
 */
using System;
using System.Collections.Generic;
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Runs the schema scripts marked for reload against a database again: the system data, and
    /// with pIncludeUserTable also the functions, stored procedures and views. Within an upgrade the
    /// current connection is used; otherwise the given profile is connected first.
    /// </summary>
    public class ReloadSystemTablesCommand : DataCommandBase
    {
        #region Constructors

        /// <summary>
        /// pIncludeUserTable is stored as IncludeRoutines, the callback may be null, and pIsUpgrade
        /// defaults to true, so by default no credentials are set.
        /// </summary>
        public ReloadSystemTablesCommand(bool pIncludeUserTable, DatabaseProfileDto pProfile, Action<int, string> pProgressUpdateCallback = null, bool pIsUpgrade = true)
        {
            IncludeRoutines = pIncludeUserTable;
            Profile = pProfile;
            ProgressUpdateCallback = pProgressUpdateCallback;
            IsUpgrade = pIsUpgrade;
        }

        #endregion

        #region Properties

        private bool IncludeRoutines { get; }
        private DatabaseProfileDto Profile { get; }
        private Action<int, string> ProgressUpdateCallback { get; }
        private bool IsUpgrade { get; }

        #endregion

        #region Public Methods

        public override IResult Execute()
        {
            Log.Info("Reloading system tables" + (Profile != null ? " of " + Profile.DatabaseFolder : string.Empty) + "...");

            try
            {
                // Credentials are switched only outside an upgrade and only when a profile is
                // given; otherwise scripts run on the connection DataSvc already has.
                if (!IsUpgrade && Profile != null)
                {
                    DataSvc.SetLoginCredentials(Profile);
                }

                var schemaSvc = MefService.GetExportedValue<ISchemaService>();

                // Functions, stored procedures and views are added before Defaults, so they run
                // first; Defaults is always in the list.
                var objectTypes = new List<SchemaObjectTypeEnum>();
                if (IncludeRoutines)
                {
                    objectTypes.Add(SchemaObjectTypeEnum.Functions);
                    objectTypes.Add(SchemaObjectTypeEnum.StoredProcedures);
                    objectTypes.Add(SchemaObjectTypeEnum.Views);
                }
                objectTypes.Add(SchemaObjectTypeEnum.Defaults);

                // Decimal keeps the ratio exact before the cast: with a total of 40, the 10th file
                // reports (int)(10 / 40 * 100) = 25.
                decimal total = 0;
                foreach (SchemaObjectTypeEnum objectType in objectTypes)
                {
                    total += schemaSvc.GetFileCount(objectType, true);
                }

                decimal done = 0;
                foreach (SchemaObjectTypeEnum objectType in objectTypes)
                {
                    foreach (SchemaFile schemaFile in schemaSvc.GetFiles(objectType, true))
                    {
                        done++;
                        ProgressUpdateCallback?.Invoke((int)(done / total * 100.0m), "Processing " + schemaFile.FileName + "...");

                        try
                        {
                            string objText = schemaSvc.GetSchemaObjectText(objectType, schemaFile.ResourcePath);
                            ExecuteScript(objText, schemaFile.ResourcePath);
                        }
                        catch (Exception ex)
                        {
                            // Wrapping adds the failing resource path; the outer catch turns this
                            // into a DbError, so no later file is run.
                            throw new DataCommandException("Unable to process " + schemaFile.ResourcePath + ".", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return new DbError("Unable to reload the system tables.", ex);
            }

            // Reached only after every file ran; a failed run returns earlier and never reports
            // 100.
            ProgressUpdateCallback?.Invoke(100, "Finished");
            Log.Info("System tables reloaded.");

            return new Ok();
        }

        #endregion
    }
}
