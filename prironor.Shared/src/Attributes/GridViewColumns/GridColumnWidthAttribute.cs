/*
 * Property attribute holding a fixed column width; it is not sealed, and the auto and hidden width
 * attributes derive from it.
 */
using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnWidthAttribute : Attribute, IGridViewColumnAttribute
    {
        // ReSharper disable once MethodOverloadWithOptionalParameter
        public GridColumnWidthAttribute(int width)
        {
            Width = width;
        }

        public int Width { get; }
    }
}
