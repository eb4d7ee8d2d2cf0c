/*
 * Item label slots: two dates, two texts and two numbers, numbered 1 to 6.
 */
namespace prironor.Enum
{
    public enum ItemLabelEnum
    {
        Date1 =1,
        Date2 =2,
        Text1 =3,
        Text2 =4,
        Nbr1 =5,
        Nbr2 =6
    }
}
