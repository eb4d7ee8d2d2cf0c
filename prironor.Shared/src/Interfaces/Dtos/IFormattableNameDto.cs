/*
 * Read-only name parts for formatting a name: prefix, first, middle and last names, suffix and
 * company name.
 */
namespace prironor.Shared.Interfaces.Dtos
{
    public interface IFormattableNameDto
    {
        string NamePrefix { get; }
        string FirstName { get; }
        string MiddleName { get; }
        string LastName { get; }
        string NameSuffix { get; }
        string CompanyName { get; }
    }
}
