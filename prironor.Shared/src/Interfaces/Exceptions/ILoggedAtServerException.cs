namespace prironor.Shared.Interfaces.Exceptions
{
    /// <summary>
    /// Marks a database exception that the database service has already logged when it classified
    /// the error, so the exception service does not log it a second time.
    /// </summary>
    public interface ILoggedAtServerException
    {
    }
}
