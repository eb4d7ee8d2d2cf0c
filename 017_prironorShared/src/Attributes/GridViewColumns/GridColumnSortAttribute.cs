using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnSortAttribute : Attribute, IGridViewColumnAttribute
    {
        // ReSharper disable once MethodOverloadWithOptionalParameter
        public GridColumnSortAttribute(int sortOrder = 1, bool isDescending = false)
        {
            SortOrder = sortOrder;
            IsDescending = isDescending;
        }

        public int SortOrder { get; }
        public bool IsDescending { get; }
    }
}
