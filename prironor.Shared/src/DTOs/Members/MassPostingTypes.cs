namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// How a mass posting's entries are made; the values are those of the mass-post type list.
    /// </summary>
    public enum PostingEntryTypes
    {
        Manual = 1,
        ZeroBalance = 2
    }

    /// <summary>
    /// The posting availability a mass posting is made for; CurrentMember is the dues of current
    /// members.
    /// </summary>
    public enum AvailabilityTypes
    {
        CurrentMember = 1
    }

    /// <summary>
    /// Where the status of a mass posting comes from; the values are those of the status source list.
    /// </summary>
    public enum PostingStatusSources
    {
        FromMemberRecord = 1,
        IndicateStatusOnPost = 2
    }

    /// <summary>
    /// Where the amount of a mass posting comes from; the values are those of the amount source
    /// list.
    /// </summary>
    public enum MassPostingAmountSource
    {
        OneTimeAmount = 1,
        ScheduledAmount = 2,
        StatusAmount = 4,
        DuesAmount = 5
    }

    /// <summary>
    /// Which records a mass posting is made for; the values are those of the record set list.
    /// </summary>
    public enum PostingRecordSetDefinition
    {
        SelectedRecords = 1,
        FilteredByActivityAndStatus = 2
    }
}
