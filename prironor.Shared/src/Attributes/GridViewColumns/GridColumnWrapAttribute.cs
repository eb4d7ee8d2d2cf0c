/*
 * Property attribute recording whether the property's grid column wraps its text; bWrap becomes
 * IsWrapText unchanged.
 */
using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnWrapAttribute : Attribute, IGridViewColumnAttribute
    {
        public GridColumnWrapAttribute(bool bWrap)
        {
            IsWrapText = bWrap;
        }

        public bool IsWrapText { get; }
    }
}
