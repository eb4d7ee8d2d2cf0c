/*
 * Property attribute storing a ContentAlignment for the text of the property's grid column; it
 * cannot change after construction.
 */
using System;
using System.Drawing;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnTextAlignmentAttribute : Attribute, IGridViewColumnAttribute
    {
        public GridColumnTextAlignmentAttribute(ContentAlignment alignment)
        {
            Alignment = alignment;
        }

        public ContentAlignment Alignment { get; }
    }
}
