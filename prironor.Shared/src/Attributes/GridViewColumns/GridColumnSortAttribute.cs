using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnSortAttribute : Attribute, IGridViewColumnAttribute
    {
        /// <summary>
        /// sortAscending is the inverse of isDescending: passing sortAscending: false sorts the
        /// column descending.
        /// </summary>
        // ReSharper disable once MethodOverloadWithOptionalParameter
        public GridColumnSortAttribute(int sortOrder = 1, bool isDescending = false, bool sortAscending = true)
        {
            SortOrder = sortOrder;
            IsDescending = isDescending || !sortAscending;
        }

        public int SortOrder { get; }
        public bool IsDescending { get; }
    }
}
