using prironor.Shared.DTOs.Database;

namespace prironor.Shared.Messages;

/// <summary>
/// Asks for the database error view, carrying the error.
/// </summary>
public class ShowDatabaseErrorMessage
{
	#region Constructor(s)

	public ShowDatabaseErrorMessage(DatabaseErrorDto dbErrorDto)
	{
		DbErrorDto = dbErrorDto;
	}

	#endregion

	#region Properties

	public DatabaseErrorDto DbErrorDto { get; }

	#endregion
}
