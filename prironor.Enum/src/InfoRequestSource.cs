/*
 * Where an info request comes from; StandAlone aliases UsingInformation, value 2.
 */
namespace prironor.Enum
{
    public enum InfoRequestSource
    {
        DatabaseToolkit = 0,
        ServerUtility = 1,

        UsingInformation = 2,
        StandAlone = UsingInformation,
    }
}
