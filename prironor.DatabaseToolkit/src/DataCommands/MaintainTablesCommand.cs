/*
 * Runs check, repair or optimize on each table of the selected database and reports the results
 * through caller-supplied callbacks. Execute first builds the known schema table names: three
 * fixed names for "mysql", otherwise schema-service files with ".sql" stripped. It then builds the
 * live table list, minus views. RunAction runs one statement per table and turns its result rows
 * into output DTOs, labelling tables missing from the schema list. After the loop, all results go
 * to the collection updater in one call, and the last-maintenance preference is set to the current
 * time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Threading;

using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Mef;
using prironor.Shared.Services;

namespace prironor.DatabaseToolkit.DataCommands
{
	#region MaintainTablesCommand

	[Export]
	public class MaintainTablesCommand : DataCommandBase
	{
		#region Constructor(s)

		/// <summary>
		/// collectionUpdater is invoked without a null check at the end, while
		/// progressUpdateCallback may be null.
		/// </summary>
		public MaintainTablesCommand(DatabaseProfileDto selectedProfile, MaintainTablesActionTypeEnum maintType, 
										Action<BindingList<MaintainTablesOutputDto>> collectionUpdater, Action<int, string> progressUpdateCallback)
		{
			SelectedDatabaseProfile = selectedProfile;
			MaintType = maintType;
			UpdateOutputCollection = collectionUpdater;
			ProgressUpdateCallback = progressUpdateCallback;
		}

		#endregion

		#region Properties

		private MaintainTablesActionTypeEnum MaintType { get; }

		private DatabaseProfileDto SelectedDatabaseProfile { get; }

		private List<string> ActiveTableList { get; set; }

		/// <summary>
		/// Must be filled before RunAction, which looks up processed table names in it.
		/// </summary>
		private List<SchemaFile> SchemaTableList { get; set; }

		private Action<BindingList<MaintainTablesOutputDto>> UpdateOutputCollection { get; }

		private Action<int, string> ProgressUpdateCallback { get; }

		/// <summary>
		/// Decimal so the percentage division keeps its fraction before the int cast.
		/// </summary>
		private decimal FileCount { get; set; }

		/// <summary>
		/// Table count plus one step reserved for recording the maintenance date.
		/// </summary>
		private decimal ProgressMax { get; set; }

		private int ProgressCurrent { get; set; }

		#endregion

		#region Base Class Overrides

		public override IResult Execute()
		{
			Log.Info($"Maintain Tables = {MaintType}");

			// Get the list of Databse objects in the data folder.
			if (SelectedDatabaseProfile.DatabaseFolder == "mysql")
			{
				SchemaTableList = new List<SchemaFile>
				{
					new SchemaFile {FileName = "db", Reload = false},
					new SchemaFile {FileName = "proc", Reload = false},
					new SchemaFile {FileName = "user", Reload = false}
				};
			}
			else
			{ 
				var schemaSvc = MefService.GetExportedValue<ISchemaService>();
				SchemaTableList = schemaSvc.GetFiles(SchemaObjectTypeEnum.Table, false).ToList();

				foreach (var schemaFile in SchemaTableList)
				{
					// Strip off the .sql extension so we can find it in the DB list.
					var ii = schemaFile.FileName.IndexOf(".sql", StringComparison.OrdinalIgnoreCase);
					// Cuts from the first ".sql" on, e.g. "orders.sql" becomes "orders". A name
					// starting with ".sql" (index 0) is left whole.
					if (ii > 0)
						schemaFile.FileName = schemaFile.FileName.Remove(ii);
				}
			}

			// Set before the table list and maintenance statements run against the database.
			DataSvc.SetLoginCredentials(SelectedDatabaseProfile);

			// Get the list of Database objects.
			if (SelectedDatabaseProfile.DatabaseFolder == "mysql")
			{
				ActiveTableList = new List<string>{ "proc", "user", "db" };
			}
			else
			{ 
				ActiveTableList = DatabaseSvc.GetTableList();
				// Names starting with vw_ are never maintained, nor the schema's other views.
				var schemaSvc = MefService.GetExportedValue<ISchemaService>();
				// Drops names starting with vw_ and any name the schema service holds as a view
				// resource.
				ActiveTableList.RemoveAll((p => p.StartsWith("vw_") || schemaSvc.GetSchemaResourceExists(SchemaObjectTypeEnum.Views, p)));
			}

			// Run the selected maintenance action.
			var resultList = new BindingList<MaintainTablesOutputDto>();

			FileCount = 0;
			ProgressCurrent = 0;
			// E.g. 3 tables give a max of 4, so progress reads 25, 50 and 75, then 100 after the
			// loop.
			ProgressMax = ActiveTableList.Count + 1;

			ProgressUpdateCallback?.Invoke(ProgressCurrent, "Preparing...");
			foreach (var dbFile in ActiveTableList)
			{
				// Adds 50 ms per table, so N tables take at least N×50 ms.
				Thread.Sleep(50);

				FileCount++;
				if (ProgressUpdateCallback != null)
				{
					var processingMessage = $"Processing {dbFile}...";

					// E.g. second of 3 tables: 2 / 4 × 100 = 50.
					ProgressCurrent = (int) (FileCount / ProgressMax * 100);
					ProgressUpdateCallback(ProgressCurrent, processingMessage);
				}

				// Repair first runs a check and repairs only on its outcome.
				if (MaintType == MaintainTablesActionTypeEnum.Check || MaintType == MaintainTablesActionTypeEnum.Repair)
				{
					var checkResults = RunAction(dbFile, MaintainTablesActionTypeEnum.Check);

					var cMsgText = "";
					foreach (var checkResult in checkResults)
					{
						// Only the last row's text survives the loop, so the repair decision rests
						// on the final check row.
						cMsgText = checkResult.MsgText;
						resultList.Add(checkResult);
					}

					// A final text of "OK" skips repair. Any other text triggers repair, including
					// the empty default when the check returned no rows.
					if (MaintType == MaintainTablesActionTypeEnum.Repair && cMsgText != "OK")
					{
						var repairResults = RunAction(dbFile, MaintainTablesActionTypeEnum.Repair);
						foreach (var repairResult in repairResults)
						{
							resultList.Add(repairResult);
						}
					}
				}
				else if (MaintType == MaintainTablesActionTypeEnum.Optimize)
				{
					var optimizeResults = RunAction(dbFile, MaintType);
					foreach (var optimizeResult in optimizeResults)
					{
						resultList.Add(optimizeResult);
					}
				}
			}

			// Called once, after every table, with the whole collection.
			UpdateOutputCollection(resultList);
			// Counts the reserved final step, so progress reaches (N+1)/(N+1) × 100 = 100.
			FileCount++;

			if (ProgressUpdateCallback != null)
			{
				var doneMessage = "Recording Last Maint Date...";
				ProgressCurrent = (int) (FileCount / ProgressMax * 100);
				ProgressUpdateCallback(ProgressCurrent, doneMessage);
			}

			// Reached only if every table ran without an exception, so a failed run leaves the
			// previous date.
			UpdateLastMaintPreference();

			return new Ok();
		}

		#endregion

		#region Private Methods

		private void UpdateLastMaintPreference()
		{
			var pref = DataSvc.GetPreference(Preference.DbToolkit_LastMaintTablesDateTime);
			pref.PreferenceValue = DateTime.Now.ToShortDateTimeString();

            DataSvc.SetPreference(pref);
		}

		private IEnumerable<MaintainTablesOutputDto> RunAction(string tableName, MaintainTablesActionTypeEnum action)
		{
			var maintCommand = "";
			var outputList = new List<MaintainTablesOutputDto>();
			// Same backtick doubling as the drop command, so the name stays one identifier.
			var quotedTable = "`" + (tableName ?? string.Empty).Replace("`", "``") + "`";

			switch (action)
			{
				case MaintainTablesActionTypeEnum.Check:
					maintCommand = $"check table {quotedTable};";
					break;
				case MaintainTablesActionTypeEnum.Repair:
					maintCommand = $"repair table {quotedTable};";
					break;
				case MaintainTablesActionTypeEnum.Optimize:
					maintCommand = $"optimize table {quotedTable};";
					break;
			}

			// An action outside the three cases leaves the command empty and yields an empty list.
			if (maintCommand != "")
			{
				var ds = DatabaseSvc.ExecuteStatementDataset(maintCommand);
                // Rows are read only when exactly one result table returns; otherwise the list
                // stays empty.
                if (ds.Tables.Count == 1)
				{
					foreach (DataRow r in ds.Tables[0].Rows)
					{
						// Columns are read by position: 0 table, 1 operation, 2 message type, 3
						// message text.
						var processedTable = r.ItemArray[0].ToString();
                        var dotPosition = processedTable.LastIndexOf(".", StringComparison.OrdinalIgnoreCase);
						// Strips the schema prefix, e.g. "shop.orders" becomes "orders" to match
						// schema file names.
						if (dotPosition > 0)
                            processedTable = processedTable.Substring(dotPosition + 1);

						// E.g. a table "tmp" absent from SchemaTableList is shown as "[?] tmp -
						// Not Recognized".
						var mappedTable = SchemaTableList.Find(p => p.FileName == processedTable) != null ? processedTable : ($"[?] {processedTable} - Not Recognized");

						var outputLine = new MaintainTablesOutputDto
						{
							TableName = mappedTable,
							Op = r.ItemArray[1].ToString(),
							MsgType = r.ItemArray[2].ToString(),
							MsgText = r.ItemArray[3].ToString()
						};

						outputList.Add(outputLine);
					}
				}
			}

			return outputList;
		}

		#endregion
	}

	#endregion
}
