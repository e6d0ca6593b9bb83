/*
 * Returns the zero-based index of the first element that matches the predicate, enumerating the
 * sequence once and stopping at the match.
 */
using System;
using System.Collections.Generic;


namespace NORVARO.Pepiniere.Helper
{
    public static class IEnumerableExtentions
    {
        public static int FindIndex<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            // Null arguments are rejected before any enumeration starts.
            if (items == null) throw new ArgumentNullException(nameof(items));
            if (predicate == null) throw new ArgumentNullException(nameof(predicate));

            int retVal = 0;
            foreach (var item in items)
            {
                if (predicate(item)) return retVal;
                retVal++;
            }
            // No element matched, and an empty sequence also ends here.
            return -1;
        }
    }
}
