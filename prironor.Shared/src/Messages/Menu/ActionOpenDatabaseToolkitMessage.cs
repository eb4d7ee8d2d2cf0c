using prironor.Enum;

namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message that opens the Database Toolkit, on the tool requested (None for its start page).
/// </summary>
public class ActionOpenDatabaseToolkitMessage
{
	#region Constructor(s)

	public ActionOpenDatabaseToolkitMessage() : this(ToolkitToolType.None)
	{
	}

	public ActionOpenDatabaseToolkitMessage(ToolkitToolType toolRequested)
	{
		ToolRequested = toolRequested;
	}

	#endregion

	#region Properties

	public ToolkitToolType ToolRequested { get; }

	#endregion
}
