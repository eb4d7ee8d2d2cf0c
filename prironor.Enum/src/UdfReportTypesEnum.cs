namespace prironor.Enum
{
    /// <summary>
    /// Report types a user can pick for a user-defined report; the values are the
    /// ReportTypeEnum ids stored on the report.
    /// </summary>
    public enum UdfReportTypesEnum
    {
        List = ReportTypeEnum.Report,
        Card = ReportTypeEnum.BusinessCard,
        Badge = ReportTypeEnum.PhotoCard,
        Mail = ReportTypeEnum.Label,
        PostCard = ReportTypeEnum.PostCard,
        LogoCard = ReportTypeEnum.LogoCard,
        Roster = ReportTypeEnum.Roster
    }
}
