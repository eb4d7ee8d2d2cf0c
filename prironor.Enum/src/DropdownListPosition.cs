namespace prironor.Enum
{
    /// <summary>
    /// Where an added dropdown item goes.
    /// </summary>
    public enum DropdownListPosition
    {
        First = 0,
        Last = 1,

        // Other names the callers use for the members above.
        Top = First,
        AsFirst = First,
        End = Last,
    }
}
