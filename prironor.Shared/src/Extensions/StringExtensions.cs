namespace prironor.Shared.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Null for an empty string, so an empty search field is sent as no criteria.
        /// </summary>
        public static string NullIfEmpty(this string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// True for a null or empty string, as string.IsNullOrEmpty.
        /// </summary>
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Turns every forward slash into a backslash.
        /// </summary>
        public static string ToBackslash(this string value)
        {
            return value?.Replace('/', '\\');
        }

        /// <summary>
        /// Turns every backslash into a forward slash, as the database server's option files expect.
        /// </summary>
        public static string ToForwardslash(this string value)
        {
            return value?.Replace('\\', '/');
        }
    }
}
