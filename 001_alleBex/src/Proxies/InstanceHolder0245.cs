using System;

namespace alleBex
{
    internal static class InstanceHolder0245
    {
        /// <summary>
        /// Applies selector to item; a null selector throws NullReferenceException.
        /// </summary>
        internal static string Invoke<T>(Func<T, string> selector, T item) => selector(item);
    }
}
