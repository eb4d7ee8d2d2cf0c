namespace prironor.Enum
{
    /// <summary>
    /// Card management constants
    /// </summary>
    public enum ExtMemberBtnNbr
    {
        /// <summary>
        /// Which of the two card buttons was chosen.
        /// </summary>
        One = 1,
        Two = 2
    }
}
