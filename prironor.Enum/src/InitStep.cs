/*
 * Initialization steps numbered 0 to 4, ending with opening the form.
 */
namespace prironor.Enum
{
    public enum InitStep
    {
        InitializationStart = 0,
        Binding = 1,
        Validation = 2,
        InitializationEnd = 3,
        OpenForm = 4
    }
}
