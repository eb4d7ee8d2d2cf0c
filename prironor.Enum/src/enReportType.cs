namespace prironor.Enum
{
    /// <summary>
    /// Report type ids that pick which stored formats a report can use: labels, the three card
    /// layouts that share the business card formats, and post cards. Each value is the matching
    /// ReportTypeEnum id.
    /// </summary>
    public enum enReportType
    {
        Labels = ReportTypeEnum.Label,
        BusinessCards = ReportTypeEnum.BusinessCard,
        BusinessCardsNoAddess = ReportTypeEnum.PhotoCard,
        BusinessCardsAddress = ReportTypeEnum.LogoCard,
        PostCards = ReportTypeEnum.PostCard
    }
}
