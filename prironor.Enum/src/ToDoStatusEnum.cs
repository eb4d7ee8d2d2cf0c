/*
 * To-do record types, with 9 for all, and status filters.
 */
namespace prironor.Enum
{
	public enum ToDoRecordTypeEnum
	{
		MemberToDoItems = 1,
		GroupToDoItems = 2,
		UserToDoItems = 3,
		AllToDoItems = 9
	}

	public enum ToDoStatusEnum
	{
		All = 0,
		Open = 1,
		Completed = 2,
	}
}
