#region

using System;

#endregion

namespace prironor.Shared.Attributes
{
    /// <summary>
    /// Marks a record class whose collections may be cached; IsStaticData is passed as given
    /// (false when omitted).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CachableCollectionAttribute : Attribute
    {
        public CachableCollectionAttribute(bool isStaticData = false)
        {
            IsStaticData = isStaticData;
        }

        public bool IsStaticData { get; set; }
    }
}
