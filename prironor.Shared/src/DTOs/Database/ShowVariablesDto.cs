using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// One server variable and its value, as SHOW VARIABLES returns it.
    /// </summary>
    public class ShowVariablesDto
    {
        public string VariableName { get; set; }

        public string VariableValue { get; set; }
    }
}
