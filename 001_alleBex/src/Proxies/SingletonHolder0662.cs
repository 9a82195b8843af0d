/*
 * Reports whether a hash set contains an item, using the set's own comparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0662
    {
        internal static bool Invoke<T>(HashSet<T> set, T item) => set.Contains(item);
    }
}
