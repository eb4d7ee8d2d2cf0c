namespace prironor.Enum
{
    public enum PostingAvailabilityType
    {
        /// <summary>
        /// Posting areas in which a posting type can be offered.
        /// </summary>
        Dues = 1,
        Donations = 2,
        Activities = 3,
        GroupDues = 4
    }
}
