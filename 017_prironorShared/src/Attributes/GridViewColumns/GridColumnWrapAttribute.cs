using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnWrapAttribute : Attribute, IGridViewColumnAttribute
    {
        /// <summary>
        /// True wraps cell text in the grid column.
        /// </summary>
        public GridColumnWrapAttribute(bool isTextWrapped)
        {
            IsWrapText = isTextWrapped;
        }

        public bool IsWrapText { get; }
    }
}
