// Stand-in for the Guodao helper library (no registry serves it): only the members ResCatcher calls.
namespace Guodao
{
    public static class StringExtension
    {
        public static bool IsEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNotEmpty(this string s)
        {
            return !string.IsNullOrEmpty(s);
        }
    }

    public class common
    {
        public static bool IsEmpty(object o)
        {
            return o == null || o.ToString() == "";
        }
    }
}

namespace Guodao.Collections.Generic
{
    using System;
    using System.Collections.Generic;

    public static class EnumerableExtension
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
