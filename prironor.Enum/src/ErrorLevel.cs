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
        Unknown = 6,

        // Other names the callers use for the members above.
        AppFailure = AppError,
        Ok = None,
        Exception = AppError,
        Database = DbError,
        Warn = Warning,
        DbFailure = DbError,
        UserCancel = Cancel,

        /// <summary>
        /// Set only while an exception is handled, for a failure that must close the program.
        /// </summary>
        Fatal = 7,
    }
}
