/*
 * Holds one front-desk overview row for an activity, fetched by a stored procedure given the
 * activity id. Each column is tied to a property by its DbColumn attribute rather than by the
 * property name, and every setter passes its value through SetValue from DtoBase. The three Yes/No
 * text properties are read-only views over the indicator flags and have no columns of their own,
 * so they carry no DbColumn attribute.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System;

namespace prironor.Shared.DTOs.Activities.FrontDesk
{
    /// <summary>
    /// Single overview row for the front desk, loaded by activity id.
    /// </summary>
    [StoredProcedureGetSingle("sp_ACT_GetActivitySummary", "pvActivity_Id")]
    public class FrontDeskActivitySummaryDto : DtoBase
    {
        /// <summary>
        /// Backing fields; each is written only through SetValue in the setter of its matching
        /// property.
        /// </summary>
        private int _activityId;
        private string _activityName;
        private string _activityDescription;
        private DateTime? _activityStartDate;
        private DateTime? _activityEndDate;
        private string _activityTypeName;
        private string _activityLocation;
        /// <summary>
        /// Capacity is an int here, unlike the short Capacity in ActivityTotalsDto, and no
        /// percentage or remaining count is derived from it in this class.
        /// </summary>
        private int _capacity;
        private bool _isEnforceDates;
        private bool _isAllowOverbooking;
        private bool _isExemptFromAttendanceLimits;
        private decimal _creditBalance;
        private decimal _debitBalance;
        private decimal _total;
        /// <summary>
        /// The attendance and guest counts are long, so the mapped column values must be
        /// convertible to long.
        /// </summary>
        private long _uniqueAttendanceCount;
        private long _totalAttendanceCount;
        private long _guestCount;


        /// <summary>
        /// Yes/No text for the read-only front-desk display, derived from the bool flags.
        /// </summary>
        public string IsEnforceDatesText => IsEnforceDates ? "Yes" : "No";

        /// <summary>
        /// Reads through the IsAllowOverbooking property; since that getter only returns the field,
        /// the result matches reading the field directly.
        /// </summary>
        public string IsAllowOverbookingText => IsAllowOverbooking ? "Yes" : "No";

        /// <summary>
        /// Reads the backing field directly, so it matches IsExemptFromAttendanceLimits without a
        /// property call.
        /// </summary>
        public  string IsExemptFromAttendanceLimitsText => _isExemptFromAttendanceLimits ? "Yes" : "No";

        /// <summary>
        /// The column is named plain "id", so this property name is the only thing that marks it as
        /// the activity's id.
        /// </summary>
        [DbColumn("id")]
        public int ActivityId 
        {
            get => _activityId;
            set => SetValue(ref _activityId, value);
        }

        [DbColumn("act_name")]
        public string ActivityName 
        { 
            get => _activityName;
            set => SetValue(ref _activityName, value);
        }

        [DbColumn("act_description")]
        public string ActivityDescription 
        { 
            get => _activityDescription;
            set => SetValue(ref _activityDescription, value);
        }

        /// <summary>
        /// Nullable, so a row can carry no start date; the same holds for the end date below.
        /// </summary>
        [DbColumn("act_start_date")]
        public DateTime? ActivityStartDate 
        { 
            get => _activityStartDate;
            set => SetValue(ref _activityStartDate, value);
        }

        [DbColumn("act_end_date")]
        public DateTime? ActivityEndDate 
        { 
            get => _activityEndDate;
            set => SetValue(ref _activityEndDate, value);
        }

        [DbColumn("activity_type_name")]
        public string ActivityTypeName
        {
            get => _activityTypeName;
            set => SetValue(ref _activityTypeName, value);
        }

        /// <summary>
        /// The property name differs from the column location_name, which works because the mapping
        /// follows the attribute.
        /// </summary>
        [DbColumn("location_name")]
        public string ActivityLocation 
        { 
            get => _activityLocation;
            set => SetValue(ref _activityLocation, value);
        }

        [DbColumn("act_capacity")]
        public int Capacity 
        { 
            get => _capacity;
            set => SetValue(ref _capacity, value);
        }

        /// <summary>
        /// The three indicator columns are stored as strings and converted to bool by the column
        /// mapping.
        /// </summary>
        [DbColumn("enforce_dates_ind", DbType = typeof(string))]
        public bool IsEnforceDates 
        {
            get => _isEnforceDates; 
            set => SetValue(ref _isEnforceDates, value);
        }

        /// <summary>
        /// Like enforce_dates_ind, this string indicator becomes a bool through the column mapping,
        /// and IsAllowOverbookingText shows it as Yes or No.
        /// </summary>
        [DbColumn("act_overbook_ind", DbType = typeof(string))]
        public bool IsAllowOverbooking 
        {
            get => _isAllowOverbooking;
            set => SetValue(ref _isAllowOverbooking, value);
        }

        [DbColumn("attendance_exempt_ind", DbType = typeof(string))]
        public bool IsExemptFromAttendanceLimits
        {
            get => _isExemptFromAttendanceLimits;
            set => SetValue(ref _isExemptFromAttendanceLimits, value);
        }

        /// <summary>
        /// The database supplies the total directly; it is not recomputed from the credit and debit
        /// balances.
        /// </summary>
        [DbColumn("credit_balance")]
        public decimal CreditBalance 
        {
            get => _creditBalance;
            set => SetValue(ref _creditBalance, value);
        }

        [DbColumn("debit_balance")]
        public decimal DebitBalance 
        { 
            get => _debitBalance;
            set => SetValue(ref _debitBalance, value);
        }


        /// <summary>
        /// Comes from the total_balance column; setting CreditBalance or DebitBalance here leaves
        /// Total unchanged.
        /// </summary>
        [DbColumn("total_balance")]
        public decimal Total 
        {
            get => _total;
            set => SetValue(ref _total, value);
        }

        /// <summary>
        /// Unique attendance counts each attendee once; total attendance may count the same
        /// attendee more than once.
        /// </summary>
        [DbColumn("unique_attendance")]
        public long UniqueAttendanceCount 
        { 
            get => _uniqueAttendanceCount;
            set => SetValue(ref _uniqueAttendanceCount, value);
        }

        /// <summary>
        /// Read from its own column and not derived from UniqueAttendanceCount or GuestCount.
        /// </summary>
        [DbColumn("total_attendance")]
        public long TotalAttendanceCount 
        {
            get => _totalAttendanceCount; 
            set => SetValue(ref _totalAttendanceCount, value);
        }

        /// <summary>
        /// Shares the guest_count column name with ActivityTotalsDto, but is stored as a long here
        /// rather than an int.
        /// </summary>
        [DbColumn("guest_count")]
        public long GuestCount 
        { 
            get => _guestCount;
            set => SetValue(ref _guestCount, value);
        }
    }
}
