/*
 * Property attribute giving a maximum column width; it derives straight from Attribute, so a check
 * for GridColumnWidthAttribute does not match it.
 */
using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnWidthMaxAttribute : Attribute, IGridViewColumnAttribute
    {
        // ReSharper disable once MethodOverloadWithOptionalParameter
        public GridColumnWidthMaxAttribute(int width)
        {
            Width = width;
        }

        public int Width { get; }
    }
}
