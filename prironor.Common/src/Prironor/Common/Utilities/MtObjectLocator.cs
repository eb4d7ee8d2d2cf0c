/*
 * Process-wide registry of objects held in one static ConcurrentDictionary. The typed methods key
 * entries by a type's full name. Add and Upsert use the object's runtime type, while Get,
 * GetOrDefault, GetOrDefaultWithPararm and Delete use T, so an object added through a base-typed
 * variable is found only under its own class. AddExt and GetExt use arbitrary string keys in the
 * same dictionary.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System;
using Prironor.Log;

namespace Prironor.Common.Utilities
{
    /// <summary>
    /// 对象定位器
    /// </summary>
    public class MtObjectLocator
    {

        /// <summary>
        /// Shared by every caller; an AddExt key equal to a type's full name refers to the same
        /// entry.
        /// </summary>
        private static ConcurrentDictionary<string, object> map = new ConcurrentDictionary<string, object>();
        /// <summary>
        /// The first registration wins: TryAdd leaves an existing entry in place, so a second Add
        /// of the same type is ignored. Null is ignored as well.
        /// </summary>
        public static void Add<T>(T data) where T : class
        {
            if (data == null)
                return;
            string type = data.GetType().FullName;
            map.TryAdd(type, data);
        }
        /// <summary>
        /// Returns null when the key is missing or when the stored object is not a T.
        /// </summary>
        public static T Get<T>() where T : class
        {
            // 获取类型的全名
            string type = typeof(T).FullName;
            object returnValue;
            // 将对象根据类型获取到
            if (map.TryGetValue(type, out returnValue))
            {
                // 使用 as进行转换
                return returnValue as T;
            }
            return default(T);
        }
        /// <summary>
        /// 获取指定对象，如果对象不存在则创建一个新的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T GetOrDefault<T>() where T : class, new()
        {
            // 获取类型的全名
            string type = typeof(T).FullName;
            object returnValue;
            // 将对象根据类型获取到
            if (map.TryGetValue(type, out returnValue))
            {
                // 使用 as进行转换
                return returnValue as T;
            }
            else
            {
                // 创建一个类的新的对象返回放置在内部，然后获取并进行转换后返回
                T data = new T();
                // If another thread stored an object first, GetOrAdd returns that one and this new
                // instance is dropped, so all callers share one object.
                returnValue = map.GetOrAdd(type, data);
                return returnValue as T;
            }
        }
        /// <summary>
        /// 获取带参数的实例，需要实例中有合适的构造函数
        /// </summary>
        public static T GetOrDefaultWithPararm<T>(params object[] args) where T : class
        {
            // 获取类型的全名
            Type gType = typeof(T);
            string type = gType.FullName;
            object returnValue;
            // 将对象根据类型获取到
            if (map.TryGetValue(type, out returnValue))
            {
                // 使用 as进行转换
                return returnValue as T;
            }
            else
            {
                // 创建一个类的新的对象返回放置在内部，然后获取并进行转换后返回
                T data = (T)Activator.CreateInstance(gType, args);
                // Activator.CreateInstance picks the constructor that fits args and throws if none
                // does. As above, an object stored first by another thread wins.
                returnValue = map.GetOrAdd(type, data);
                return returnValue as T;
            }
        }
        /// <summary>
        /// Removing a missing key does nothing.
        /// </summary>
        public static void Delete<T>() where T : class
        {
            string type = typeof(T).FullName;
            object data;
            map.TryRemove(type, out data);
        }
        /// <summary>
        /// Unlike Add, this replaces any existing entry for the runtime type.
        /// </summary>
        public static void Upsert<T>(T data) where T : class
        {
            if (data == null)
                return;
            string type = data.GetType().FullName;
            map[type] = data;
        }
        public static void Clear()
        {
            map.Clear();
        }

        /// <summary>
        /// Returns false when the key already exists, including when another thread adds it between
        /// the lookup and TryAdd.
        /// </summary>
        public static bool AddExt(string key, object data)
        {
            object returnValue;
            // 将对象根据类型获取到
            if (map.TryGetValue(key, out returnValue))
            {
                return false;
            }
            else
            {
                if (map.TryAdd(key, data))
                {
                    return true;
                }
                return false;
            }
        }
        public static object GetExt(string key)
        {
            object returnValue;
            // 将对象根据类型获取到
            if (map.TryGetValue(key, out returnValue))
            {
                return returnValue;
            }
            return null;
        }
    }
}
