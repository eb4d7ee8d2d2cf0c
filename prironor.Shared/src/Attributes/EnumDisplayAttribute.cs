#region

using System;

#endregion

namespace prironor.Shared.Attributes
{
    /// <summary>
    /// Gives an enum member the text shown for it in a drop-down list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDisplayAttribute : Attribute
    {
        public EnumDisplayAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
