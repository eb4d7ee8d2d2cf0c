/*
 * An immutable release number read from a license key; ReleaseCheck adds its parts through
 * GetVersionSum, and OffsetCheck uses Major or Minor.
 */
namespace prironor.Common
{
    public class ReleaseNumberDto
    {
        public ReleaseNumberDto(int major, int minor, int build, int patch)
        {
            Major = major;
            Minor = minor;
            Build = build;
            Patch = patch;
        }

        public int Major { get; }
        public int Minor { get; }
        public int Build { get; }
        public int Patch { get; }

        /// <summary>
        /// Sum of the major, minor and patch numbers.
        /// </summary>
        /// <returns>The sum of major, minor and patch</returns>
        public int GetVersionSum()
        {
            return Major + Minor + Patch;
        }
    }
}
