/*
 * Class attribute naming a stored procedure, its kind and its parameter names. AllowMultiple lets
 * one class carry several of them. When no parameter names are passed, ParameterNames is an empty
 * array.
 */
using System;
using prironor.Enum;

namespace prironor.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class StoredProcedureAttribute : Attribute
    {
        public StoredProcedureAttribute(StoredProcedureTypeEnum storedProcedureType, string storedProcedureName, params string[] parameterNames)
        {
            StoredProcedureName = storedProcedureName;
            StoredProcedureType = storedProcedureType;
            ParameterNames = parameterNames;
        }

        public string StoredProcedureName { get; set; }

        public StoredProcedureTypeEnum StoredProcedureType { get; set; }
        public string[] ParameterNames { get; set; }
    }
}
