/*
 * Drops the database named by the selected profile's folder and then removes that profile from the
 * stored config. The drop runs first. Any exception while reading, filtering or writing the config
 * comes back as an AppError, and success returns Ok.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;

using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DatabaseToolkit.DataCommands
{
	#region DeleteDatabaseCommand

	[Export]
	public class DeleteDatabaseCommand : DataCommandBase
	{
		#region Constructor(s)

		public DeleteDatabaseCommand(DatabaseProfileDto selectedProfile)
		{
			SelectedDatabaseProfile = selectedProfile;
		}

		#endregion

		#region Properties

		private DatabaseProfileDto SelectedDatabaseProfile { get; }

		#endregion

		#region Base Class Overrides

		public override IResult Execute()
		{
			// Building the drop statement.
			var databaseName = SelectedDatabaseProfile.DatabaseFolder;
			// Doubling each backtick keeps the name inside one quoted identifier, e.g. a`b becomes
			// `a``b`. A null folder yields the empty identifier ``.
			var quotedName = "`" + (databaseName ?? string.Empty).Replace("`", "``") + "`";
			var script = $"drop database if exists {quotedName};";

			// Delete the database.
			DatabaseSvc.ExecuteScript(script, $"Drop Database {databaseName}", ";");

			// Removing database from mtdb.config.
			Log.Info($"Deleting database {databaseName}...");

			try
			{
				// Delete selected profile from mtdb config file.
				var config = DataSvc.SerializeFromXml<MtdbConfigDto>();

				var dbProfiles = config.DatabaseProfiles.ToList();
				// Matches on folder, so every profile sharing the dropped folder is removed.
				dbProfiles.RemoveAll((x => x.DatabaseFolder == SelectedDatabaseProfile.DatabaseFolder));

                config.DatabaseProfiles = dbProfiles.ToArray();
				DataSvc.DeserializeToXml<MtdbConfigDto>(config);
			}
			catch (Exception e)
			{
				return new AppError(new DataCommandException("Unable to remove deleted database from available profile list.", e));
			}

			Log.Info("Database deleted successfully.");

			return new Ok();
		}

		#endregion
	}

	#endregion
}
