using prironor.Enum;

namespace prironor.Shared.Messages.Menu;

/// <summary>
/// Menu message that opens the given tab section.
/// </summary>
public class ActionOpenTabMessage
{
	#region Constructor(s)

	public ActionOpenTabMessage(TabSectionEnum tabSection)
	{
		TabSection = tabSection;
	}

	#endregion

	#region Properties

	public TabSectionEnum TabSection { get; }

	#endregion
}
