namespace prironor.Enum
{
    /// <summary>
    /// The two grids of the email queue window: the queues and the messages of the selected queue.
    /// </summary>
    public enum EmailQueueGridType
    {
        Queues = 1,
        Messages = 2,
    }
}
