/*
 * Compounding periods: undefined 0, then daily, monthly and yearly.
 */
namespace prironor.Enum
{
    public enum CompoundingPeriodEnum
    {
        Undefined = 0,
        Daily = 1,
        Monthly = 2,
        Yearly = 3
    }
}
