namespace prironor.Enum
{
    /// <summary>
    /// Life cycle of a queued e-mail, from Ready to a final state such as Sent or Failed.
    /// </summary>
    public enum EmailQueueStatus
    {
        NotSet = 0,
        Ready = 1,
        InProgress = 2,
        CancelPending = 3,
        Canceled = 4,
        PartiallySent = 5,
        Sent = 6,
        Failed = 7,

        // Other names the callers use for the members above.
        Stopping = CancelPending,
        Sending = InProgress,
        Stopped = Canceled,

        Deferred = 8,
    }
}
