/*
 * Email format strings: two display labels, plus the HTML and TEXT values used for the stored
 * preference.
 */
namespace prironor.Enum
{
    public static class EmailFormatType
    {
        public const string Text = "Plain Text";

        public const string Html = "Rich Text (HTML)";

        public const string RichTextPrefValue = "HTML";
        public const string PlainTextPrefValue = "TEXT";
    }
}
