namespace prironor.Enum
{
    /// <summary>
    /// Defines the bulk mass posting actions to be taken for Delete mode
    /// </summary>
    public enum MassPostAmountDeleteTypeEnum
    {
        /// <summary>
        /// Processing not complete
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Delete postings of any amount from within the date range
        /// </summary>
        AnyAmount = 1,

        /// <summary>
        /// Delete postings of specific amount from within the date range
        /// </summary>
        SpecificAmount = 2
    }
}
