/*
 * Extends a front desk search result with the count of open check-ins and a warning flag, read
 * through a single-row procedure given an activity id, a display id and today. SmartModeAction
 * derives from the count whether the next action is check-in or check-out.
 */
using prironor.Enum;
using prironor.Shared.Attributes;


namespace prironor.Shared.DTOs.Activities.FrontDesk
{

    [StoredProcedureGetSingle("sp_ACT_GetFrontDeskUnattendedSearchResult", new string[] { "pvActivityId", "pvDisplayId", "pvToday" })]
    public class FrontDeskUnattendedSearchResultDto : FrontDeskSearchResultDto
    {
        private int _openCheckInCount;
        private bool _isShowMultipleCheckInWarning;

        // Derived on each read: 0 open check-ins gives CheckIn, any other value, 1 or more, gives
        // CheckOut.
        public UnattendedOperatingMode SmartModeAction => (OpenCheckInCount == 0) ? UnattendedOperatingMode.CheckIn : UnattendedOperatingMode.CheckOut;

        [DbColumn("open_checkin_count", ActualName = "OpenCheckInCount")]
        public int OpenCheckInCount
        {
            get { return _openCheckInCount; }
            set { SetValue(ref _openCheckInCount, value, () => OpenCheckInCount); }
        }

        // Declared with DbType string while the property is a bool.
        [DbColumn("multiple_checkin_warning_ind", DbType = typeof(string), ActualName = "IsShowMultipleCheckInWarning")]
        public bool IsShowMultipleCheckInWarning
        {
            get { return _isShowMultipleCheckInWarning; }
            set { SetValue(ref _isShowMultipleCheckInWarning, value, () => IsShowMultipleCheckInWarning); }
        }
    }
}
