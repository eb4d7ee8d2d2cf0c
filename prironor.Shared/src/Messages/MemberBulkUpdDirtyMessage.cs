using prironor.Enum;

namespace prironor.Shared.Messages;

/// <summary>
/// Tells whether the bulk update page of the given type has unsaved changes.
/// </summary>
public class MemberBulkUpdDirtyMessage
{
	#region Constructor(s)

	public MemberBulkUpdDirtyMessage(MemberBulkUpdType bulkUpdType, bool isDirty)
	{
		BulkUpdType = bulkUpdType;
		IsDirty = isDirty;
	}

	#endregion

	#region Properties

	public MemberBulkUpdType BulkUpdType { get; }

	public bool IsDirty { get; }

	#endregion
}
