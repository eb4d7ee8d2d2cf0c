using System;
using System.Runtime.CompilerServices;

namespace prironor.Shared.Attributes
{
    /// <summary>
    ///     Apply this property to fields that should be monitored for changing (dirty fields)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DirtyCheckAttribute : Attribute
    {
    }
}
