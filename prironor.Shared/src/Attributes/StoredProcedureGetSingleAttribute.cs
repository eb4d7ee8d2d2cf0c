/*
 * Shorthand stored procedure attribute of kind GetSingle; name and param pass straight to the
 * base.
 */
using prironor.Enum;

namespace prironor.Shared.Attributes
{
    public class StoredProcedureGetSingleAttribute : StoredProcedureAttribute
    {
        public StoredProcedureGetSingleAttribute(string name, params string[] param)
            : base(StoredProcedureTypeEnum.GetSingle, name, param)
        {
        }
    }
}
