namespace prironor.Enum
{
    /// <summary>
    /// Where the amount for each mass posting comes from. Undefined means the choice has not been
    /// made yet.
    /// </summary>
    public enum MassPostAmountSourceEnum
    {
        /// <summary>
        /// Processing not complete
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Specified value is assigned to each selected posting
        /// </summary>
        SpecificAmount = 1,

        /// <summary>
        /// The minimum posting amount specified in the posting type
        /// </summary>
        PostingTypeMinimum = 2,

        /// <summary>
        /// The maximum posting amount specified in the posting type
        /// </summary>
        PostingTypeMaximum = 3,

        /// <summary>
        /// The calculated yearly dues amount specified by the status
        /// </summary>
        YearlyDuesForSelectedStatus = 4,

        /// <summary>
        /// For members, the calculated yearly dues amount based upon the
        /// member's status at the particular date's time.
        /// </summary>
        YearlyDuesForRecordStatus = 5,
        EnteredAmount = SpecificAmount,
        MinimumAmount = PostingTypeMinimum,
        MaximumAmount = PostingTypeMaximum,
        MinAmount = PostingTypeMinimum,
        MaxAmount = PostingTypeMaximum,
    }
}
