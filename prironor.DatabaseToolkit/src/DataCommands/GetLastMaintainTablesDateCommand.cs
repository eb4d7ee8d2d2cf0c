/*
 * Builds a "Last Maintenance" label for a profile from a stored preference. A null profile gives
 * Ok with an empty string, and the "mysql" folder gets "Not Applicable". Otherwise the profile's
 * credentials are set and the preference is read and formatted if it parses as a date. Any
 * exception during the lookup is only logged and leaves the "(None)" default, so every path
 * returns Ok.
 */
using prironor.Shared.DTOs.Picklists;
using System;
using System.ComponentModel.Composition;

using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DatabaseToolkit.DataCommands
{
	#region GetLastMaintainTablesDateCommand

	[Export]
	public class GetLastMaintainTablesDateCommand : DataCommandBase
	{
		#region Constructor(s)

		public GetLastMaintainTablesDateCommand(DatabaseProfileDto selectedProfile)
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
			if (SelectedDatabaseProfile == null)
                return new Ok(string.Empty);

			// Default kept when the lookup below throws.
			var lastMaintenanceDateString = "Last Maintenance: (None)";

			Log.Info($"Retrieving last table maintenance date for database \"{SelectedDatabaseProfile.DatabaseFolder}\"");
			if (SelectedDatabaseProfile.DatabaseFolder == "mysql")
			{
				lastMaintenanceDateString = "Last Maintenance: (Not Applicable)";
			}
			else
			{ 
				try
				{
					// Credentials come from the selected profile and are set before the preference
					// read.
					DataSvc.SetLoginCredentials(SelectedDatabaseProfile);
					var pref = DataSvc.Get<UserPreferenceDto>(-1, Preference.DbToolkit_LastMaintTablesDateTime);
					// An empty or unparseable value also ends as "(None)".
					if (DateTime.TryParse(pref.PreferenceValue, out var dt))
						lastMaintenanceDateString = $"Last Maintenance: {dt.ToShortDateTimeString()}";
					else
						lastMaintenanceDateString = "Last Maintenance: (None)";
				}
				catch (Exception e)
				{
					// User may select a database where MtDbToolkitMaintenance preferences are not setup.
					Log.Info($"Error trying to get the last table maintenance date on {SelectedDatabaseProfile.DatabaseFolder}. {e.Message}");
				}
			}

			return new Ok(lastMaintenanceDateString);
		}

		#endregion
	}

	#endregion
}
