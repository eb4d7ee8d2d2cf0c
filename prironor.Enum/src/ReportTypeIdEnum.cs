namespace prironor.Enum.SystemTypes
{
    /// <summary>
    /// Report type ids of the system label and post card reports, as int constants for
    /// switches on the stored id; they are the ReportTypeEnum values.
    /// </summary>
    public static class ReportTypeIdEnum
    {
        public const int Labels = (int)ReportTypeEnum.Label;
        public const int Postcards = (int)ReportTypeEnum.PostCard;
    }
}
