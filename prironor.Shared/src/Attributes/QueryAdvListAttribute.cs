/*
 * Property attribute with no arguments of its own; it only records the decorated property's name,
 * supplied by the compiler.
 */
using System;
using System.Runtime.CompilerServices;

namespace prironor.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class QueryAdvListAttribute : Attribute
    {
        public QueryAdvListAttribute([CallerMemberName] string propertyName = null)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }
}
