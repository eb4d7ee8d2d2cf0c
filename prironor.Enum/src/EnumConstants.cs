namespace prironor.Enum
{
    /// <summary>
    /// Shared constants brought in with <c>using static</c>.
    /// </summary>
    public static class EnumConstants
    {
    }
}
