/*
 * Width attribute fixed at 0, the same Width as the auto attribute; only the type differs.
 */
using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnWidthHiddenAttribute : GridColumnWidthAttribute
    {
        public GridColumnWidthHiddenAttribute()
            : base(0)
        {
        }
    }
}
