/*
 * Update-kind stored procedure attribute whose ParameterNames is null; its own AttributeUsage
 * allows just one per class.
 */
using System;
using prironor.Enum;

namespace prironor.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class StoredProcedureUpdateAttribute : StoredProcedureAttribute
    {
        public StoredProcedureUpdateAttribute(string storedProcedureName)
            : base(StoredProcedureTypeEnum.Update, storedProcedureName, null)
        {
        }
    }
}
