/*
 * Shorthand stored procedure attribute of kind GetMultiple; name and param pass straight to the
 * base.
 */
using prironor.Enum;

namespace prironor.Shared.Attributes
{
    public class StoredProcedureGetMultipleAttribute : StoredProcedureAttribute
    {
        public StoredProcedureGetMultipleAttribute(string name, params string[] param)
            : base(StoredProcedureTypeEnum.GetMultiple, name, param)
        {
        }
    }
}
