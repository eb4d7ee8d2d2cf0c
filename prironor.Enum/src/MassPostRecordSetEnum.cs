namespace prironor.Enum
{
    /// <summary>
    /// Defines the set of records on which a mass post will be applied
    /// </summary>
    public enum MassPostRecordSetEnum
    {
        /// <summary>
        /// Processing not complete
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Posts can be matched with records using any method.
        /// </summary>
        AllSelectedRecords = 1,

        /// <summary>
        /// Posts can be matched only with records having one of the specified
        /// status values.
        /// </summary>
        AllRecordsForStatus = 2,
        BySelection = AllSelectedRecords,
        ByStatus = AllRecordsForStatus,
    }
}
