using prironor.Enum;

namespace prironor.Shared.Messages;

/// <summary>
/// Tells whether the preference page of the given display type has unsaved changes.
/// </summary>
public class PreferenceModifiedMessage
{
	#region Constructor(s)

	public PreferenceModifiedMessage(PreferenceDisplayType displayType, bool isDirty)
	{
		DisplayType = displayType;
		IsDirty = isDirty;
	}

	#endregion

	#region Properties

	public PreferenceDisplayType DisplayType { get; }

	public bool IsDirty { get; }

	#endregion
}
