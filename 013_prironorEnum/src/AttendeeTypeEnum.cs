namespace prironor.Enum
{
    /// <summary>
    /// Tells whether an attendee is a member or a person.
    /// </summary>
    public enum AttendeeTypeEnum
    {
        Member = 0,
        Person = 1
    }
}
