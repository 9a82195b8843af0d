/*
 * Gives the number of items in any collection through its Count property.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class CountHolder
    {
        internal static int Invoke<T>(ICollection<T> collection) => collection.Count;
    }
}
