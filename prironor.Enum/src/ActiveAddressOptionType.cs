/*
 * String codes for an active-address filter: selected, cleared, or any.
 */
namespace prironor.Enum
{
    public static class ActiveAddressOptionType
    {
        public const string Selected = "Y";
        public const string Cleared = "N";
        public const string Any = "X";
    }
}
