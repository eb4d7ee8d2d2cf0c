// Stand-in for the AgileObjects.AgileMapper library (not served by any package registry here).
// Written from the project's calls: Mapper.DeepClone(x), Mapper.Map(src).Over(dst) and the
// OnTo/ToANew forms. It copies public read-write instance properties by name, deep for
// nested objects and collections, so a clone shares no mutable object with its source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AgileObjects.AgileMapper
{
    /// <summary>
    ///     Maps and clones objects by their public read-write properties.
    /// </summary>
    public static class Mapper
    {
        /// <summary>
        ///     Returns a deep copy of the given object: nested objects and collections are copied, not shared.
        /// </summary>
        public static TSource DeepClone<TSource>(TSource source)
        {
            return (TSource)ObjectCopier.Clone(source, new Dictionary<object, object>(ReferenceComparer.Instance));
        }

        /// <summary>
        ///     Starts a mapping from the given source object; finish it with Over, OnTo or ToANew.
        /// </summary>
        public static MappingSource<TSource> Map<TSource>(TSource source)
        {
            return new MappingSource<TSource>(source);
        }
    }

    /// <summary>
    ///     A source object waiting for its mapping target.
    /// </summary>
    public sealed class MappingSource<TSource>
    {
        private readonly TSource _source;

        internal MappingSource(TSource source)
        {
            _source = source;
        }

        /// <summary>
        ///     Copies every public read-write property of the source onto the target, overwriting its values.
        /// </summary>
        public TTarget Over<TTarget>(TTarget target)
        {
            ObjectCopier.CopyInto(_source, target, true, new Dictionary<object, object>(ReferenceComparer.Instance));
            return target;
        }

        /// <summary>
        ///     Copies the source's property values onto the target only where the target's value is unset.
        /// </summary>
        public TTarget OnTo<TTarget>(TTarget target)
        {
            ObjectCopier.CopyInto(_source, target, false, new Dictionary<object, object>(ReferenceComparer.Instance));
            return target;
        }

        /// <summary>
        ///     Creates a new object of the given type holding copies of the source's property values.
        /// </summary>
        public TResult ToANew<TResult>()
        {
            if (_source == null)
                return default(TResult);
            var result = (TResult)ObjectCopier.CreateInstance(typeof(TResult));
            ObjectCopier.CopyInto(_source, result, true, new Dictionary<object, object>(ReferenceComparer.Instance));
            return result;
        }
    }

    /// <summary>
    ///     Compares objects by reference, so the copier can follow each object only once.
    /// </summary>
    internal sealed class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();

        public new bool Equals(object x, object y) => ReferenceEquals(x, y);

        public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
    }

    /// <summary>
    ///     The reflection work behind cloning and mapping.
    /// </summary>
    internal static class ObjectCopier
    {
        /// <summary>
        ///     True for values that are copied as they are (immutable or value types).
        /// </summary>
        private static bool IsSimple(Type type)
        {
            return type.IsValueType || type == typeof(string) || type == typeof(Type) || typeof(Delegate).IsAssignableFrom(type)
                || typeof(MemberInfo).IsAssignableFrom(type);
        }

        public static object CreateInstance(Type type)
        {
            return Activator.CreateInstance(type, true);
        }

        private static IEnumerable<PropertyInfo> MappableProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null);
        }

        public static object Clone(object source, Dictionary<object, object> done)
        {
            if (source == null)
                return null;
            var type = source.GetType();
            if (IsSimple(type))
                return source;
            if (done.TryGetValue(source, out var existing))
                return existing;

            if (source is Array array)
            {
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                done[source] = copy;
                for (var i = 0; i < array.Length; i++)
                    copy.SetValue(Clone(array.GetValue(i), done), i);
                return copy;
            }

            if (type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) == null)
                return source; // nothing to build a copy with: shared, as an immutable value would be

            var target = CreateInstance(type);
            done[source] = target;
            CopyInto(source, target, true, done);
            return target;
        }

        public static void CopyInto(object source, object target, bool overwrite, Dictionary<object, object> done)
        {
            if (source == null || target == null)
                return;
            done[source] = target;

            if (source is IDictionary sourceDictionary && target is IDictionary targetDictionary)
            {
                if (overwrite)
                    targetDictionary.Clear();
                foreach (DictionaryEntry entry in sourceDictionary)
                    if (overwrite || !targetDictionary.Contains(entry.Key))
                        targetDictionary[Clone(entry.Key, done)] = Clone(entry.Value, done);
                return;
            }

            if (source is IList sourceList && target is IList targetList && !targetList.IsFixedSize)
            {
                CopyList(sourceList, targetList, overwrite, done);
                CopyProperties(source, target, overwrite, done, true);
                return;
            }

            CopyProperties(source, target, overwrite, done, false);
        }

        /// <summary>
        ///     Maps list items by position: existing target items are updated in place, extra ones are removed,
        ///     missing ones are added as copies.
        /// </summary>
        private static void CopyList(IList source, IList target, bool overwrite, Dictionary<object, object> done)
        {
            if (!overwrite && target.Count > 0)
                return;
            var items = source.Cast<object>().ToList();
            while (target.Count > items.Count)
                target.RemoveAt(target.Count - 1);
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                if (i < target.Count)
                {
                    var current = target[i];
                    if (item != null && current != null && item.GetType() == current.GetType() && !IsSimple(item.GetType()) && !(item is Array))
                        CopyInto(item, current, true, done);
                    else
                        target[i] = Clone(item, done);
                }
                else
                    target.Add(Clone(item, done));
            }
        }

        private static void CopyProperties(object source, object target, bool overwrite, Dictionary<object, object> done, bool skipListMembers)
        {
            var targetType = target.GetType();
            foreach (var sourceProperty in MappableProperties(source.GetType()))
            {
                if (skipListMembers && sourceProperty.DeclaringType != null && sourceProperty.DeclaringType.IsGenericType
                    && typeof(IList).IsAssignableFrom(sourceProperty.DeclaringType))
                    continue;
                var targetProperty = targetType.GetProperty(sourceProperty.Name, BindingFlags.Public | BindingFlags.Instance);
                if (targetProperty == null || !targetProperty.CanRead || targetProperty.GetIndexParameters().Length != 0)
                    continue;

                var value = sourceProperty.GetValue(source, null);
                var canWrite = targetProperty.CanWrite && targetProperty.GetSetMethod() != null;

                if (!canWrite)
                {
                    // A get-only collection or object is filled in place.
                    var current = targetProperty.GetValue(target, null);
                    if (value != null && current != null && !IsSimple(current.GetType()) && !(current is Array) && !ReferenceEquals(value, current))
                        CopyInto(value, current, overwrite, done);
                    continue;
                }
                if (!sourceProperty.CanWrite || sourceProperty.GetSetMethod() == null)
                    continue;
                if (!overwrite && !IsUnset(targetProperty.GetValue(target, null)))
                    continue;

                var copy = Clone(value, done);
                if (copy != null && !targetProperty.PropertyType.IsInstanceOfType(copy))
                {
                    var underlying = Nullable.GetUnderlyingType(targetProperty.PropertyType) ?? targetProperty.PropertyType;
                    try
                    {
                        copy = underlying.IsEnum ? Enum.ToObject(underlying, copy) : Convert.ChangeType(copy, underlying);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
                if (copy == null && targetProperty.PropertyType.IsValueType && Nullable.GetUnderlyingType(targetProperty.PropertyType) == null)
                    continue;
                // A value the target already holds is not set again: a property computed from
                // others (a flag read from a text) would otherwise write over what they were given.
                if ((copy == null || IsSimple(copy.GetType())) && Equals(targetProperty.GetValue(target, null), copy))
                    continue;
                targetProperty.SetValue(target, copy, null);
            }
        }

        private static bool IsUnset(object value)
        {
            if (value == null)
                return true;
            var type = value.GetType();
            return type.IsValueType && value.Equals(Activator.CreateInstance(type));
        }
    }
}
