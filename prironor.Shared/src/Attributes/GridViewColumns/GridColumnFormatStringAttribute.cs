/*
 * Property attribute storing a format string for the property's grid column, kept exactly as
 * passed, including null.
 */
using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnFormatStringAttribute : Attribute, IGridViewColumnAttribute
    {
        public GridColumnFormatStringAttribute(string formatString)
        {
            FormatString = formatString;
        }

        public string FormatString { get; }
    }
}
