/*
 * Declares attribute classes that mark code elements with nullability and value-source hints. None
 * of them has any behaviour, so any effect comes only from tools that read them. Four are empty
 * markers that differ only in the targets AttributeUsage allows, and ValueProviderAttribute also
 * carries a single name string.
 */
using System;

// ReSharper disable InconsistentNaming
namespace prironor.Client.Members.Properties
{
    /// <summary>
    /// Marks a value that may be null, and can go on types, members, parameters, delegates and
    /// generic parameters alike.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property |
                    AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface |
                    AttributeTargets.Parameter | AttributeTargets.Delegate | AttributeTargets.GenericParameter)]
    public sealed class CanBeNullAttribute : Attribute
    {
    }
    /// <summary>
    /// Counterpart of CanBeNullAttribute, with exactly the same set of allowed targets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property |
                    AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface |
                    AttributeTargets.Parameter | AttributeTargets.Delegate | AttributeTargets.GenericParameter)]
    public sealed class NotNullAttribute : Attribute
    {
    }
    /// <summary>
    /// Item-level marker that, unlike the two above, cannot be put on classes, interfaces, events
    /// or generic parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
                    AttributeTargets.Parameter | AttributeTargets.Delegate)]
    public sealed class ItemNotNullAttribute : Attribute
    {
    }
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
                    AttributeTargets.Parameter | AttributeTargets.Delegate)]
    public sealed class ItemCanBeNullAttribute : Attribute
    {
    }

    /// <summary>
    /// AllowMultiple lets one property, field or parameter name several providers, one attribute
    /// per name.
    /// </summary>
    [AttributeUsage(
     AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true)]
    public sealed class ValueProviderAttribute : Attribute
    {
        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Name of the provider member
        /// </summary>
        [NotNull]
        public string Name { get; }
        // ReSharper restore InconsistentNaming
        /// <summary>
        /// Initializes a new instance of the <see cref="prironor.Client.Members.Properties.ValueProviderAttribute"/> class.
        /// </summary>
        public ValueProviderAttribute([NotNull] string name)
        {
            // Name has only a getter, so this assignment is the one place it is ever set.
            Name = name;
        }
    }
}
