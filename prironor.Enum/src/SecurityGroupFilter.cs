/*
 * Security filter values and their display texts. The nested Filter enum places action filters at
 * 100 to 107, entity areas at 1 to 11 and None at 999, with alias names that share those values.
 * GetDisplayText turns a value into the label shown for it, with a fallback for any number the
 * switch does not list.
 */
namespace prironor.Enum
{
    /// <summary>
    /// Constants defining the filtering criteria for security authorizations
    /// </summary>
    public class SecurityGroupFilter
    {
        /// <summary>
        /// Because the aliases share values, a variable holding IsMemberArea holds the same value
        /// as Members, and any switch or comparison on Filter treats the two as one.
        /// </summary>
        public enum Filter
        {
            // Action portion of authorizations
            All = 100,

            AddActions = 101,
            EditActions = 102,
            DeleteActions = 103,
            Allowed = 104,
            Disallowed = 105,

            // Restriction portion of authorizations
            // entity categories
            TabsWindows = 106,

            MiscActions = 107,
            Activities = 3,
            Address = 7,
            Groups = 2,
            Members = 1,
            Database = 5,
            Financial = 8,
            Lists = 11,
            Miscellaneous = 6,
            Preferences = 10,
            Reports = 4,
            Security = 9,
            None = 999,

            // Other names the callers use for the members above.
            AllRules = All,
            /// <summary>
            /// Unknown and Cancel equal None (999), and Clear equals All (100); they are only
            /// names, not values of their own.
            /// </summary>
            Unknown = None,
            Cancel = None,
            IsAddAction = AddActions,
            IsEditAction = EditActions,
            IsDeleteAction = DeleteActions,
            IsAllowed = Allowed,
            IsNotAllowed = Disallowed,
            IsTabWindow = TabsWindows,
            IsMiscAction = MiscActions,
            IsMemberArea = Members,
            IsGroupArea = Groups,
            IsReportsArea = Reports,
            IsDatabaseArea = Database,
            IsMiscellaneousArea = Miscellaneous,
            IsActivityArea = Activities,
            IsAddressArea = Address,
            IsFinancialArea = Financial,
            IsSecurityArea = Security,
            IsPreferencesArea = Preferences,
            IsListsArea = Lists,
            Clear = All,
        }

        #region Return text mapping

        /// <summary>
        /// Maps each Filter value to its label; an alias gets the label of the member whose value
        /// it shares, so IsFinancialArea (8) returns "Financials".
        /// </summary>
        public static string GetDisplayText(Filter filterEnum)
        {
            switch (filterEnum)
            {
                case Filter.All:
                    return "(Any)";

                case Filter.AddActions:
                    return "Add Actions";

                case Filter.EditActions:
                    return "Edit Actions";

                case Filter.DeleteActions:
                    return "Delete Actions";

                case Filter.Allowed:
                    return "Allowed";

                case Filter.Disallowed:
                    return "Disallowed";

                case Filter.TabsWindows:
                    return "Tabs/Windows";

                case Filter.MiscActions:
                    return "Misc. Actions";

                case Filter.Activities:
                    return "Activity";

                case Filter.Address:
                    return "Address";

                case Filter.Groups:
                    return "Group";

                case Filter.Members:
                    return "Member";

                case Filter.Database:
                    return "Database";

                case Filter.Financial:
                    return "Financials";

                case Filter.Lists:
                    return "System Lists";

                case Filter.Miscellaneous:
                    return "Miscellaneous";

                case Filter.Preferences:
                    return "System Preferences";

                case Filter.Reports:
                    return "Reports";

                case Filter.Security:
                    return "Security";

                // None returns a row of dots, and so do its aliases Unknown and Cancel, so
                // GetDisplayText(Filter.Unknown) does not return "Unknown".
                case Filter.None:
                    return ".................";

                // Only values outside the listed cases reach this branch, such as (Filter)0 or
                // (Filter)12; C# rejects duplicate case labels, so aliases cannot have cases of
                // their own.
                default:
                    return "Unknown";
            }
        }

        #endregion Return text mapping
    }
}
