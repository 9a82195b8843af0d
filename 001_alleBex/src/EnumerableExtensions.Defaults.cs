using System.Collections.Generic;

namespace alleBex
{
    internal static partial class EnumerableExtensions
    {
        /// <summary>
        /// The first item, or the given value when there is none.
        /// </summary>
        internal static T FirstOrDefault<T>(this IEnumerable<T> source, T defaultValue)
        {
            foreach (T item in source)
            {
                return item;
            }
            return defaultValue;
        }
    }
}
