/*
 * Checkbox criteria codes: Y selected, N cleared; Any is null (two-state) or A (three-state).
 */
namespace prironor.Enum
{
    public static class CheckboxOptionType
    {
        public const string Selected = "Y";

        public const string Cleared = "N";

        public const string Any2State = null;

        public const string Any3State = "A";
    }
}
