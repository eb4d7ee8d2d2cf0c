namespace prironor.Enum
{
    /// <summary>
    /// Program edition. Both covers Standard and Professional together.
    /// </summary>
    public enum ApplicationTypeEnum
    {
        Unknown = 0,
        Standard = 1,
        Professional = 2,
        Both = 3,
        DatabaseToolkit = 4,
        ServerUtility = 5,

        // Other names the callers use for the members above.
        None = Unknown,

        Enterprise = 6,
        Mobile = 7,
        TurboX = Professional,
    }
}
