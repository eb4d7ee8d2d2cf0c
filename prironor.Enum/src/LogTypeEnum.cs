namespace prironor.Enum
{
    /// <summary>
    /// Logging level of an email profile, as the log types list (EmailLogTypeEnum) numbers it.
    /// </summary>
    public enum LogTypeEnum
    {
        Detailed = EmailLogTypeEnum.Detailed
    }
}
