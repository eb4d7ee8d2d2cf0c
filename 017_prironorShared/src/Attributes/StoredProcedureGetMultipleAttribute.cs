using prironor.Enum;

namespace prironor.Shared.Attributes
{
    /// <summary>
    /// Declares the procedure of type GetMultiple, with its parameter names.
    /// </summary>
    public class StoredProcedureGetMultipleAttribute : StoredProcedureAttribute
    {
        public StoredProcedureGetMultipleAttribute(string storedProcedureName, params string[] parameterNames)
            : base(StoredProcedureTypeEnum.GetMultiple, storedProcedureName, parameterNames)
        {
        }
    }
}
