namespace prironor.Enum
{
    /// <summary>
    /// Which users sp_SYS_GetUsers returns (pvListView); zero lists every user.
    /// </summary>
    public enum UserListView
    {
        AllUsers = 0,
    }
}
