/*
 * Supported languages: US English 1, UK English 2.
 */
namespace prironor.Enum
{
    public enum LanguageEnum
    {
        UsEnglish = 1,
        UkEnglish = 2
    }
}
