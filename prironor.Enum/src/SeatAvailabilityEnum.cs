namespace prironor.Enum
{
    /// <summary>
    /// Whether the licence has a seat free for another signed-in user.
    /// </summary>
    public enum SeatAvailabilityEnum
    {
        HasAvailableSeats = 1
    }
}
