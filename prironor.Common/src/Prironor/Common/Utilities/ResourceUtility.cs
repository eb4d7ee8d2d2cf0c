/*
 * Looks keys up in the running WPF application's resources. With no application or no such key,
 * LoadString returns an empty string and LoadResource returns default(T).
 */
using System;
using System.Windows; 
using Prironor.Common.Config;

namespace Prironor.Common.Utilities
{
    public class ResourceUtility
    {
        public static String LoadString(string key)
        {
            object o = Application.Current?.TryFindResource(key);
            if (null != o)              
                return o.ToString();
            return string.Empty;
        }

        public static T LoadResource<T>(string key)
        {
            T state = default(T);

            object o = Application.Current?.TryFindResource(key);

            if (null != o)
            {
                // A resource of another type makes this cast throw.
                state = (T)o;
            }
            return state;
        }
    }
}
