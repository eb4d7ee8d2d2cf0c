/*
 * Property attribute tying a property to a table number; the compiler fills in the decorated
 * property's name unless one is passed.
 */
#region

using System;
using System.Runtime.CompilerServices;

#endregion

namespace prironor.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DbTableAttribute : Attribute
    {
        public DbTableAttribute(int tableNumber, [CallerMemberName] string propertyName = null)
        {
            TableNumber = tableNumber;

            PropertyName = propertyName;
        }

        public int TableNumber { get; }

        public string PropertyName { get; }
    }
}
