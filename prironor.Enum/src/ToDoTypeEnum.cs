namespace prironor.Enum
{
    /// <summary>
    /// Record type of a to-do item as int constants for the stored RecordType; the values
    /// are those of ToDoRecordTypeEnum.
    /// </summary>
    public static class ToDoTypeEnum
    {
        public const int Member = (int)ToDoRecordTypeEnum.MemberToDoItems;
        public const int Group = (int)ToDoRecordTypeEnum.GroupToDoItems;
        public const int Alert = (int)ToDoRecordTypeEnum.UserToDoItems;
    }
}
