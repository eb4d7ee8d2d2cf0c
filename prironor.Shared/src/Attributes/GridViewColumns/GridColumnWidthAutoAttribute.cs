/*
 * Width attribute that always stores 0, so only its type tells it from the hidden one.
 */
using System;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes.GridViewColumns
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GridColumnWidthAutoAttribute : GridColumnWidthAttribute
    {
        public GridColumnWidthAutoAttribute()
            : base(0)
        {
        }
    }
}
