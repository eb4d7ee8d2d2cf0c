using prironor.Shared.Base;


namespace prironor.Shared.Results
{
    /// <summary>
    /// Requests that the application exit, reported at the ExitApp level.
    /// </summary>
    public class ExitApp : ResultBase
    {
        public ExitApp(string message)
            : base(prironor.Enum.ErrorLevel.ExitApp, message, null)
        {
        }

    }
}
