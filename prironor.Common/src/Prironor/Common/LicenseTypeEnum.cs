/*
 * Editions a license may carry; Reader uses the length of these member names, so renaming one
 * changes the key checks.
 */
namespace prironor.Common
{
    public enum LicenseTypeEnum
    {
        Professional,
        Standard,
        Unknown,
        NotApplicable
    }
}
