/*
 * Holds the single summary-count row from sp_ACT_PreviewSummaryCounts: capacity, headcount,
 * balance, guest count and day count. Capacity and DayCount are nullable, and each has a text
 * property for display.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Activities.Previews
{
    [StoredProcedureGetSingle("sp_ACT_PreviewSummaryCounts", "pvActivity_ID")]
    public class PreviewActivitySummaryCountsDto : DtoBase
    {
        [DbColumn("capacity")]
        public long? Capacity
        {
            get;
            set;
        }

        public string CapacityText
        {
            get
            {
                // A null capacity reads "Not Set"; a capacity of 40 reads "40".
                if (Capacity == null)
                {
                    return "Not Set";
                }

                return Capacity.ToString();
            }
        }

        [DbColumn("headcount")]
        public long Headcount
        {
            get;
            set;
        }

        /// <summary>
        /// Balance comes straight from the procedure here, with a decimal DbType, and is not
        /// computed from other fields.
        /// </summary>
        [DbColumn("balance", 0D, DbType = typeof(decimal))]
        public decimal Balance
        {
            get;
            set;
        }

        [DbColumn("guest_count")]
        public long GuestCount
        {
            get;
            set;
        }

        [DbColumn("days")]
        public long? DayCount
        {
            get;
            set;
        }

        public string DayCountText
        {
            get
            {
                // Same rule as CapacityText: null gives "Not Set", and 3 gives "3".
                if (DayCount == null)
                {
                    return "Not Set";
                }

                return DayCount.ToString();
            }

        }
    }
}
