using prironor.Enum;

namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message that assigns the selected members to what AssignTo names.
/// </summary>
public class ActionAssignMemberToMessage
{
	#region Constructor(s)

	public ActionAssignMemberToMessage(AssignMemberToEnum assignTo)
	{
		AssignTo = assignTo;
	}

	#endregion

	#region Properties

	public AssignMemberToEnum AssignTo { get; }

	#endregion
}
