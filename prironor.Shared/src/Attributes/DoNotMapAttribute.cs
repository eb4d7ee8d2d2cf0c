/*
 * Marker attribute with no data; without AttributeUsage it fits any target.
 */
using System;

namespace prironor.Shared.Attributes
{
    public class DoNotMapAttribute : Attribute
    {
    }
}
