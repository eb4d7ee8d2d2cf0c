namespace prironor.Enum
{
    /// <summary>
    /// Report types a user can pick for a user-defined report; the values are the
    /// ReportTypeEnum ids stored on the report.
    /// </summary>
    public enum UdfReportTypesEnum
    {
        List = (int)ReportTypeEnum.Report,
        Card = (int)ReportTypeEnum.BusinessCard,
        Badge = (int)ReportTypeEnum.PhotoCard,
        Mail = (int)ReportTypeEnum.Label,
        PostCard = (int)ReportTypeEnum.PostCard,
        LogoCard = (int)ReportTypeEnum.LogoCard,
        Roster = (int)ReportTypeEnum.Roster
    }
}
