/*
 * Removes every element from the given hash set by calling its Clear method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0064
    {
        internal static void Call<T>(HashSet<T> set) => set.Clear();
    }
}
