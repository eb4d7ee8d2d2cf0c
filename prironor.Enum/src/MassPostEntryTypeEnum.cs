namespace prironor.Enum
{
    /// <summary>
    /// Defines the bulk mass posting actions to be taken for Add mode
    /// </summary>
    public enum MassPostEntryTypeEnum
    {
        /// <summary>
        /// Processing not complete
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Post a specified value to each selected record
        /// </summary>
        ManualAmount = 1,

        /// <summary>
        /// Posts the full balance of each record
        /// </summary>
        ZeroBalance = 2,
        Manual = ManualAmount,
    }
}
