/*
 * Carries one activity's capacity, head counts and money totals, loaded as a single row by
 * sp_ACT_GetActivityTotals. From these it derives the total head count, the percentage filled, the
 * remaining places and the balance. Each stored setter calls SetValue and, only when that returns
 * true, raises change notifications for the computed properties that read the value. This lets
 * bound views refresh the derived figures as well.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Activities
{
    [StoredProcedureGetSingle("sp_ACT_GetActivityTotals", "pvActivity_Id")]
    public class ActivityTotalsDto : DtoBase
    {
        private short _capacity;
        private int _memberCount;
        private int _guestCount;
        private decimal _incomeTotal;
        private decimal _expenseTotal;

        [DbColumn("capacity")]
        public short Capacity
        {
            get => _capacity;
            set
            {
                // Returning early when SetValue reports no change skips the dependent
                // notifications. Capacity feeds the percent and remaining count but not
                // TotalCount.
                if (!SetValue(ref _capacity, value))
                    return;

                RaisePropertyChanged(nameof(CapacityPercent));
                RaisePropertyChanged(nameof(RemainingCapacityCount));
            }
        }

        [DbColumn("member_count")]
        public int MemberCount
        {
            get => _memberCount;
            set
            {
                if (!SetValue(ref _memberCount, value))
                    return;

                RaisePropertyChanged(nameof(TotalCount));
                RaisePropertyChanged(nameof(CapacityPercent));
                RaisePropertyChanged(nameof(RemainingCapacityCount));
            }
        }

        [DbColumn("guest_count")]
        public int GuestCount
        {
            get => _guestCount;
            set
            {
                if (!SetValue(ref _guestCount, value))
                    return;

                RaisePropertyChanged(nameof(TotalCount));
                RaisePropertyChanged(nameof(CapacityPercent));
                RaisePropertyChanged(nameof(RemainingCapacityCount));
            }
        }

        [DbColumn("income_total")]
        public decimal IncomeTotal
        {
            get => _incomeTotal;
            set
            {
                if (!SetValue(ref _incomeTotal, value))
                    return;

                RaisePropertyChanged(nameof(Balance));
            }
        }

        [DbColumn("expense_total")]
        public decimal ExpenseTotal
        {
            get => _expenseTotal;
            set
            {
                if (!SetValue(ref _expenseTotal, value))
                    return;

                RaisePropertyChanged(nameof(Balance));
            }
        }


        public int TotalCount => MemberCount + GuestCount;

        public decimal CapacityPercent
        {
            get
            {
                // A capacity of zero or less yields 0 instead of dividing by zero. The result is a
                // fraction, not a percent: 30 members plus 10 guests against a capacity of 50
                // gives 40/50 = 0.8.
                if (Capacity <= 0)
                    return 0m;

                return TotalCount / (decimal)Capacity;
            }
        }

        public int RemainingCapacityCount
        {
            get
            {
                // Clamped at zero when attendance meets or exceeds capacity: capacity 50 with 55
                // attendees gives 0, and with 40 attendees gives 10.
                if (TotalCount >= Capacity)
                    return 0;

                return Capacity - TotalCount;
            }
        }

        /// <summary>
        /// Adds ExpenseTotal rather than subtracting it: income 100 and expense -40 give 60.
        /// </summary>
        public decimal Balance => IncomeTotal + ExpenseTotal;
    }
}
