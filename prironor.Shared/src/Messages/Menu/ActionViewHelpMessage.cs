namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message asking for the help topic of the named control.
/// </summary>
public class ActionViewHelpMessage
{
	#region Constructor(s)

	public ActionViewHelpMessage(string controlName)
	{
		ControlName = controlName;
	}

	#endregion

	#region Properties

	public string ControlName { get; }

	#endregion
}
