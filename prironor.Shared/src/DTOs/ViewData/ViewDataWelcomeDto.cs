/*
 * Wraps login data and extra arguments for a welcome view; CompletedDatabaseProfileDto starts as
 * null and can be assigned later.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Login;

    public class ViewDataWelcomeDto : ViewDataDto
    {
        public ViewDataWelcomeDto(LoginDto value, params object[] args)
        {
            this.Value = value;
            this.Args = args;
        }

        public LoginDto Value { get; set; }
        public object[] Args { get; }

        public DatabaseProfileDto CompletedDatabaseProfileDto { get; set; }
    }
}
