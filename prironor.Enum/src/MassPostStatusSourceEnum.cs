namespace prironor.Enum
{
    /// <summary>
    /// Where the status of each mass posting comes from.
    /// </summary>
    public enum MassPostStatusSourceEnum
    {
        /// <summary>
        /// Processing not complete
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The posting status will be the same as the member's current status
        /// </summary>
        CurrentMemberStatus = 1,

        /// <summary>
        /// The status will be the one specified in the dialog box.
        /// </summary>
        SpecificStatus = 2
    }
}
