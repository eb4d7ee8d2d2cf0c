/*
 * Maps a ribbon enum value to the control name of its tab, so callers can look the tab up by name.
 */
using prironor.Enum;


namespace prironor.Shared.Helpers;

public static class RibbonTabHelper
{
    #region Public Methods

    public static string GetNameForRibbonTab(RibbonNameEnum tab)
    {
        switch (tab)
        {
            case RibbonNameEnum.Home:
                return "tabHome";

            case RibbonNameEnum.Members:
                return "tabMembers";

            case RibbonNameEnum.Groups:
                return "tabGroups";

            case RibbonNameEnum.Activities:
                return "tabActivities";

            case RibbonNameEnum.Reports:
                return "tabReports";

            case RibbonNameEnum.Documents:
                return "tabDocuments";

            case RibbonNameEnum.FrontDesk:
                return "tabFrontDesk";

            // Any value not listed above, including values added to the enum, falls back to the
            // home tab name.
            default:
                return "tabHome";
        }
    }

    #endregion
}
