namespace prironor.Enum
{
    /// <summary>
    /// Report type ids of the user-defined report layouts, each matching its ReportTypeEnum
    /// value so a stored report type id means the same layout in both.
    /// </summary>
    public enum ReportTypes
    {
        MultilineCustomUser = ReportTypeEnum.Roster,
        BusinessCardUser = ReportTypeEnum.BusinessCard,
        PhotoCardUser = ReportTypeEnum.PhotoCard,
        LabelCustomUser = ReportTypeEnum.Label,
        PostCardUser = ReportTypeEnum.PostCard,
        LogoCardUser = ReportTypeEnum.LogoCard,
        FolderCustomUser = ReportTypeEnum.Report,
        GenericReturnAddress = ReportTypeEnum.PostCard
    }
}
