namespace prironor.Enum.SystemTypes
{
    /// <summary>
    /// Workspace type ids of a report's record source, as int constants for switches on the
    /// stored id; they are the WorkspaceTypeEnum values.
    /// </summary>
    public static class WorkspaceTypeIdEnum
    {
        public const int MemberMailFilter = (int)WorkspaceTypeEnum.MembershipList;
        public const int ClubMailFilter = (int)WorkspaceTypeEnum.GroupList;
    }
}
