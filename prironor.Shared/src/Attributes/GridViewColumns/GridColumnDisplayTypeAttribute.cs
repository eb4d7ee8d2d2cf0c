/*
 * Property attribute holding the ColumnDisplayTypeEnum value for the property's grid column, fixed
 * at construction; it implements IGridViewColumnAttribute.
 */
using System;
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnDisplayTypeAttribute : Attribute, IGridViewColumnAttribute
    {
        public GridColumnDisplayTypeAttribute(ColumnDisplayTypeEnum columnType)
        {
            ColumnType = columnType;
        }

        public ColumnDisplayTypeEnum ColumnType { get; }
    }
}
