namespace prironor.Enum
{
    /// <summary>
    /// Report type ids of the user-defined report layouts, each matching its ReportTypeEnum
    /// value so a stored report type id means the same layout in both.
    /// </summary>
    public enum ReportTypes
    {
        MultilineCustomUser = (int)ReportTypeEnum.Roster,
        BusinessCardUser = (int)ReportTypeEnum.BusinessCard,
        PhotoCardUser = (int)ReportTypeEnum.PhotoCard,
        LabelCustomUser = (int)ReportTypeEnum.Label,
        PostCardUser = (int)ReportTypeEnum.PostCard,
        LogoCardUser = (int)ReportTypeEnum.LogoCard,
        FolderCustomUser = (int)ReportTypeEnum.Report,
        GenericReturnAddress = (int)ReportTypeEnum.PostCard
    }
}
