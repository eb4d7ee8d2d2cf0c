namespace prironor.Enum
{
    /// <summary>
    /// Memeber type identifiers for bulk updates
    /// </summary>
    public enum MemberBulkUpdType
    {
        /// <summary>
        /// Part of a member record that a bulk update changes.
        /// </summary>
        Undefined = 0,
        General = 1,
        Address = 2,
        CustomFields = 3,

        // Other names the callers use for the members above.
        Custom = CustomFields,
    }
}
