/*
 * Makes a new random key on each call: a GUID in its standard 36-character hyphenated text form.
 */
using System;

namespace prironor.Client.Common.Helpers
{
    public class CriteriaKeyHelper
    {
        public static string GenerateCriteriaKey()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
