namespace prironor.Enum
{
    /// <summary>
    /// Logging level of an email profile; 2 is the detailed log.
    /// </summary>
    public enum LogTypeEnum
    {
        Detailed = 2
    }
}
