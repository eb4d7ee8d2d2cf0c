using System;

namespace prironor.Shared.Annotations
{
    /// <summary>
    /// Marks a symbol that is used without a direct reference in code, for example a type that MEF
    /// creates or a member read through reflection, so it is not taken for unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
