namespace prironor.Enum
{
    /// <summary>
    /// Area of the program that an event log entry belongs to. The numbers are likely stored with
    /// log rows, so keep them stable.
    /// </summary>
    public enum EventLogArea
    {
        Unknown = 0,
        Activity = 1,
        Attendance = 2,
        Group = 3,
        Database = 4,
        List = 5,
        Email = 6,
        FrontDesk = 7,
        Member = 8,
        Miscellaneous = 9,
        Reports = 10,
        Server = 11,
        Snapshots = 12,
        User = 13,
        ToDoList = 14,
        Security = 15,
        Documents = 16
    }
}
