/*
 * Text constants naming the two ways to join criteria: And, Or.
 */
namespace prironor.Enum
{
    public static class BooleanOptionType
    {
        public const string And = "And";
        public const string Or = "Or";
    }
}
