namespace prironor.Shared.Utilities
{
    /// <summary>
    /// Shared values for the records people register in the workspaces (members, groups).
    /// </summary>
    public abstract class RegistrantBase
    {
        /// <summary>
        /// What the event log and window titles show for a record not saved yet.
        /// </summary>
        public const string NewRecordText = "<New>";
    }
}
