/*
 * A name and value pair holding one stored procedure parameter.
 */
namespace prironor.Enum
{
    public class StoredProcParameter
    {
        public string ParameterName { get; set; }

        public object ParameterValue { get; set; }
    }
}
