/*
 * Property attribute storing a ContentAlignment for the header of the property's grid column, set
 * once in the constructor.
 */
using System;
using System.Drawing;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnHeaderAlignmentAttribute : Attribute, IGridViewColumnAttribute
    {
        public GridColumnHeaderAlignmentAttribute(ContentAlignment alignment)
        {
            Alignment = alignment;
        }

        public ContentAlignment Alignment { get; }
    }
}
