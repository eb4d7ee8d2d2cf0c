namespace prironor.Enum
{
    public enum MenuDisplayEnum
    {
        /// <summary>
        /// Row selection a context menu item needs before it is shown.
        /// </summary>
        Always = 0,
        WhenExactlyOneRowSelected = 1,
        WhenAtLeastOneRowSelected = 2,
        WhenNoRowsSelected = 3
    }
}
