namespace prironor.Enum
{
    /// <summary>
    /// Tells whether an attendee is a member or a person.
    /// </summary>
    public enum AttendeeTypeEnum
    {
        Member = 0,
        Person = 1,

        // Other names the callers use for the members above.
        Guest = Person,
    }
}
