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
        Two = 2,

        // Other names the callers use for the members above.
        Btn1 = One,
        Btn2 = Two,
        Button1 = One,
        ExtBtn1 = One,
        ExtBtn2 = Two,
        MemberButton1Clicked = One,
        MemberButton2Clicked = Two,
    }
}
