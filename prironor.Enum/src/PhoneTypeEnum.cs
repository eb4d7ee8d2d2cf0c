/*
 * Phone types: home, work and other, plus None as 3.
 */
namespace prironor.Enum
{
    public enum PhoneTypeEnum
    {
        Home = 0,
        Work = 1,
        Other = 2,

        None = 3,
    }
}
