/*
 * AppError whose text ends with the caller name in parentheses; for example ("Save", "Bad id")
 * gives "Bad id (Save)".
 */
namespace prironor.Shared.Results
{
    public class AppErrorInvalidArg : AppError
    {
        public AppErrorInvalidArg(string callerName, string parameter = "Invalid parameter.")
            : base(parameter + " (" + callerName + ")")
        {
        }
    }
}
