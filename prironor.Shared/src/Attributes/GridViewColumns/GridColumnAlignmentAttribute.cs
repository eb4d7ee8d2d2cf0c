/*
 * Grid column attribute carrying one ContentAlignment for a property's column; like the other grid
 * column attributes, it implements IGridViewColumnAttribute.
 */
using System;
using System.Drawing;
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    /// <summary>
    ///     Describes the text alignment of the column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnAlignmentAttribute : Attribute, IGridViewColumnAttribute
    {
        public GridColumnAlignmentAttribute(ContentAlignment alignment)
        {
            Alignment = alignment;
        }

        public ContentAlignment Alignment { get; }
    }
}
