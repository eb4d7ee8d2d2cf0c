namespace prironor.Enum
{
    /// <summary>
    ///  Constants defining default, built-in MemberView objects
    /// </summary>
    public static class WorkspaceDefaultViewId
    {
        /// <summary>
        /// For compare purposes only
        /// </summary>
        public static int Undefined = 0;

        /// <summary>
        /// Built-in views use negative ids so they never collide with stored views, which are
        /// expected to have positive ids. These are mutable static fields, not constants, so any
        /// code can reassign them.
        /// </summary>
        public static int MembershipList = -1;
        public static int GroupList = -2;
        public static int ActivityList = -3;
        public static int MemberDocuments = -4;
        public static int GroupDocuments = -5;
        public static int MemberReports = -6;
        public static int GroupReports = -7;
        public static int ActivityReports = -8;
    }
}
