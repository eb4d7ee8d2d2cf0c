/*
 * Quick-search hit with a settable record id and full name, and a read-only email and display
 * name.
 */
namespace prironor.Shared.Interfaces.Dtos
{
    public interface IQuickSearchResultDto : IDto
    {
        int RecordId { get; set; }
        string FullName { get; set; }
        string EmailAddress { get; }
        string DisplayName { get; }
    }
}
