/*
 * Declares an internal attribute with no members, usable only within this assembly.
 */
using System;

namespace prironor.Shared.DTOs.Members
{
    internal class GridViewColumnWidthAttribute : Attribute
    {
    }
}
