namespace prironor.Enum
{
    /// <summary>
    /// Error severity, ordered from exiting the program down to no error.
    /// </summary>
    public enum ErrorLevel
    {
        ExitApp = 0,
        AppError = 1,
        DbError = 2,
        Warning = 3,
        Cancel = 4,
        None = 5,
        Unknown = 6
    }
}
