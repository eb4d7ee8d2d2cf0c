namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message that turns the report print preview on or off.
/// </summary>
public class ActionPrintPreviewMessage
{
	#region Constructor(s)

	public ActionPrintPreviewMessage(bool isPreviewOn)
	{
		IsPreviewOn = isPreviewOn;
	}

	#endregion

	#region Properties

	public bool IsPreviewOn { get; }

	#endregion
}
