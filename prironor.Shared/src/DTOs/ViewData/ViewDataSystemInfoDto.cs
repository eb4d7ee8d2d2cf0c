/*
 * Records where a system info request came from, plus an optional database profile that is null
 * when omitted.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Enum;

    using Login;

    public class ViewDataSystemInfoDto : ViewDataDto
    {
        public ViewDataSystemInfoDto(InfoRequestSource source, DatabaseProfileDto databaseProfile = null)
        {
            this.Source = source;
            this.DbProfile = databaseProfile;
        }

        public InfoRequestSource Source { get; }
        public DatabaseProfileDto DbProfile { get; }
    }
}
