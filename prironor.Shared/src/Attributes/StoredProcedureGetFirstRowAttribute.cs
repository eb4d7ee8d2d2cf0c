/*
 * Shorthand for a stored procedure attribute of kind GetFirstRow; it inherits the base class's
 * class-only, multiple-use AttributeUsage.
 */
using prironor.Enum;

namespace prironor.Shared.Attributes
{
    public class StoredProcedureGetFirstRowAttribute : StoredProcedureAttribute
    {
        public StoredProcedureGetFirstRowAttribute(string storedProcedureName, params string[] parameterNames)
            : base(StoredProcedureTypeEnum.GetFirstRow, storedProcedureName, parameterNames)
        {
        }
    }
}
